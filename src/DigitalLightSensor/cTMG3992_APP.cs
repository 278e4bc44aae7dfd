/*
 * Drives a combined color, proximity and gesture light sensor through HAL_Dev_ register calls,
 * with device state kept in a chip structure that most methods take by ref. Set-up runs
 * cTMG3992_APP_Init first, then an init chain such as First_Init_DD that writes configuration and
 * enable bits. Readings arrive two ways: API_APP_Poll_Device reads status and turns ALS and prox
 * counts into lux, color temperature and a prox OK flag, while Process_RGBC_Prox_Gesture_Raw_Data1
 * unpacks typed packets of color, prox or gesture bytes. Prox and gesture samples pass through an
 * offset calibration state machine, then filtered baselines that set entry and exit thresholds,
 * and then a raw gesture state machine that reports each stage through the Gesture_Handler
 * callback. Visible and hidden data modes change how gestures start and end, and instance fields
 * hold averaging rings, skip counters and HUB wait state between calls.
 */
using lanvoVel.APIStructures;
using System;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    /// <summary>
    /// Public methods take the chip structure by ref, so register mirrors and results written here
    /// are seen by the caller; the instance fields below carry state from one call to the next,
    /// such as averaging rings, calibration skip counters and HUB wait bookkeeping.
    /// </summary>
    public class cTMG3992_APP : cTMG3992_HAL
    {
        /// <summary>
        /// Counters of samples skipped because the valid bit was clear: prox_invalid_count is
        /// bumped in APP_DEV_Process_Prox, color_invalid_count in APP_DEV_Process_ALS.
        /// </summary>
        private int prox_invalid_count = 0;
        private int color_invalid_count = 0;

//====================================
        private cUtilities m_Util;
//====================================
// Variables
//====================================

        private bool   Wait_HUB_Offset = false;
        /// <summary>
        /// Wait_HUB_Offset is set when a HUB calibration starts; while it holds, each incoming
        /// packet bumps Wait_HUB_Count and is otherwise dropped, and more than 200 such packets
        /// stop the calibration. HUB_Cal_Start times the run for the success log.
        /// </summary>
        private int    Wait_HUB_Count = 0;
        private DateTime HUB_Cal_Start;

        /// <summary>
        /// Four-slot ring of recent gesture samples; IndexZ names the slot the next sample
        /// overwrites and is kept in 0..3 by masking with 3. The slots start as all-zero structs,
        /// so the first averages include zeros.
        /// </summary>
        private sNSEW[] DataZ = new sNSEW[4];	// Z=NSEW
        /// <summary>
        /// Public switches read by Average_Gesture_Data and Average_Prox_Data; Average4 takes
        /// precedence when both are set.
        /// </summary>
        public bool     Average4 = false;
        public bool     Average2 = false;
        private int     IndexZ = 0;

        /// <summary>
        /// Prox ring: four slots are cycled when Average4 is set and two when only Average2 is, and
        /// IndexY advances only when one of the flags is set.
        /// </summary>
        private byte[] DataY = new byte[4];	// Y=Prox
        private int    IndexY = 0;

        private sNSEW   Avg_NSEW;
        private int     Avg_Prox;

        private int     Cal_Filter_Count = 4;
//====================================
// Gesture Parameters
//====================================

        private int     PMSK_N = 8;
        /// <summary>
        /// Diode mask bits for rDiode_Mask writes; Cal_Offset_Register_Prox ORs pairs of them, e.g.
        /// PMSK_S | PMSK_W = 6 while the NE offset is tuned and PMSK_N | PMSK_E = 9 while SW is.
        /// </summary>
        private int     PMSK_S = 4;
        private int     PMSK_W = 2;
        private int     PMSK_E = 1;

        /// <summary>
        /// Calibration pacing: after each offset step the calibration code lets Max_Skip_Count (32)
        /// samples go by, counted in mSkip_Count, before it judges the next reading.
        /// </summary>
        private int     mCal_Counts = 0;
        private int     mSkip_Count = 0;
        private int     Max_Skip_Count = 32;
        private int     Low_GCount_Delay = 0;
        /// <summary>
        /// Leaky counter pair for Check_Zero_GCounts_Register: mZero_GCounts counts samples with a
        /// channel at zero and loses one every 101 calls counted in mCheck_Zero_GCounts.
        /// </summary>
        private int     mCheck_Zero_GCounts = 0;
        private int     mZero_GCounts = 0;

        /// <summary>
        /// Consecutive zero prox readings; from the seventh in a row Process_Prox_Data requests a
        /// gesture offset recalibration.
        /// </summary>
        private int     Successive_Prox_Zero = 0;
        private int     mTransition_State_Count = 0;
        /// <summary>
        /// Idle gesture samples seen since the last mode change; once it passes 100 the visible
        /// path may switch to hidden data mode.
        /// </summary>
        private int     mFilter_DC_Count = 0;        

        private bool OK = false;

//====================================
// Enable register bits
//====================================

        private int     PON = 1;
        /// <summary>
        /// Bit values of the Enable register mirror in Chip.Device.Enable; a test such as (Enable
        /// &amp; (AEN | PON)) == (AEN | PON) needs every listed bit set, and First_Init_DD writes
        /// PIEN|GEN|PEN|AEN|PON = 32 + 64 + 4 + 2 + 1 = 103.
        /// </summary>
        private int     AEN = 2;
        private int     PEN = 4;
        private int     WEN = 8;
        private int     AIEN = 16;
        private int     PIEN = 32;
        private int     GEN = 64;
        private int     IRBEN = 128;

        public void Set_Error_Handler (ref s_draderex_Color_Prox_Gesture_Chip Chip, Error_Handler EH)
        {   Chip.Callback.Error_Callback = EH;
        }

        /// <summary>
        /// APP_DEV_Process_Status invokes this delegate directly, so it has to be set before any
        /// status processing; invoking a null delegate throws NullReferenceException.
        /// </summary>
        public void Set_Event_Handler (ref s_draderex_Color_Prox_Gesture_Chip Chip, Event_Handler IH)
        {   Chip.Callback.Event_Callback = IH;
        }
//====================================
// Init
//====================================

        public void cTMG3992_APP_Init(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // m_Util is dereferenced by the calibration, averaging, DC filter and offset text
            // code, so this init has to run before First_Init_DD or any packet processing.
            m_Util = new cUtilities();

 		    // With auto gain off, APP_DEV_Process_ALS never steps the ALS gain unless a caller
 		    // turns it on.
 		    Chip.APP_Color_Setup.Auto_Gain_Enable = false;
		    Chip.APP_Color_Setup.Lux_Extend_Enable = false;		// turn off linear; use lux_ext for auto gain

		    // Enable_Int_Poll gates API_APP_Poll_Device; with it false the poll only clears the OK
		    // flags and returns.
		    Chip.APP_Setup.Enable_Int_Poll = true;

		    Chip.APP_Setup.Poll_Mode = true;

            // The capability flags start false and are set by API_APP_Init_Sensor_Common once the
            // ID is recognised; until then API_APP_Poll_Device does no color or prox processing.
            Chip.APP_Setup.Dev_Prox = false;
            Chip.APP_Setup.Dev_Color = false;
            Chip.APP_Setup.Dev_TCS3x71 = false;
            Chip.APP_Setup.Dev_TCS3x72 = false;
            Chip.APP_Setup.Dev_TMD3x82 = false;

 		    // Base unit for every xTime conversion: a time in microseconds becomes a count of 2780
 		    // µs steps, e.g. 50000 µs rounds to 18 steps.
 		    Chip.APP_Setup.Min_Integ_Time_us = 2780;

		    Chip.APP_Color_Data.Lux_Extended = false;
		    Chip.APP_Color_Data.Lux_OK = false;

		    // Hysteresis pair used by APP_DEV_Check_Prox_Change: a count above 550 enters detect
		    // mode and only a count below 450 leaves it, so readings between 450 and 550 keep the
		    // current mode.
		    Chip.APP_Prox_Setup.Detect_Threshold = 550;
		    Chip.APP_Prox_Setup.Release_Threshold = 450;

		    // CalArray has to exist before API_APP_Set_CalArray writes into it, so allocation
		    // comes before that call.
		    Chip.APP_Color_Setup.CalArray = new int[3, 3];

		    // A nonzero DGF selects the scaled lux formula in API_APP_Get_Last_mLUX; a DGF of 0
		    // would take the uncalibrated branch instead.
		    API_APP_Set_DGF(ref Chip, (int) 245);
		    // Row-major 3x3 whose rows give output red, green and blue; the green row (100, 1000,
		    // -200) is also passed as the lux coefficients, and gg = 1000 keeps the warning box in
		    // API_APP_Set_CalArray from appearing.
		    API_APP_Set_CalArray(ref Chip,900, 0, 0, 100,1000, -200, -150, -200,1350);
        }

        /// <summary>
        /// Masking with 0xfc ignores the low two bits, so IDs 0x9c to 0x9f and 0xa8 to 0xab set the
        /// flag; the flag is only ever set here, so an earlier true stays true even when a later ID
        /// does not match.
        /// </summary>
        private bool APP_DEV_Get_Part_Type(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte ID)
        {
            if ((ID & 0xfc) == 0x9c) Chip.APP_Setup.Dev_TMG3992 = true;
            if ((ID & 0xfc) == 0xa8) Chip.APP_Setup.Dev_TMG3992 = true;
            return Chip.APP_Setup.Dev_TMG3992;
        }

        /// <summary>
        /// Sets all four capability flags and returns true whatever the ID, so the second check in
        /// API_APP_Init_Sensor_Common does not stop initialisation.
        /// </summary>
        private bool APP_DEV_Get_Part_Function(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte ID)
        {
            Chip.APP_Setup.Dev_Color = true;
            Chip.APP_Setup.Dev_Prox = true;
            Chip.APP_Setup.Dev_IRBeam = true;
            Chip.APP_Setup.Dev_Gesture = true;

            return true;
        }

        public void API_APP_Init_Sensor_Common(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // When APP_DEV_Get_Part_Type rejects the ID the method returns before any register
            // write, leaving the device as it was.
            byte ID = HAL_Dev_Get_ID(ref Chip.Device);
            if (!APP_DEV_Get_Part_Type(ref Chip, ID)) return;
            if (!APP_DEV_Get_Part_Function(ref Chip, ID)) return;

		    Chip.APP_Setup.Min_Integ_Time_us = 2780;

		    Chip.APP_Setup.Enable_Int_Poll = true;
            // Enable is written as 0 before the configuration writes and this method does not turn
            // it back on; First_Init_DD writes the enable bits after its init chain finishes.
            HAL_Dev_Set_Enable(ref Chip.Device, 0);
            HAL_Dev_Set_Wait_xTime (ref Chip.Device, 1);
            HAL_Dev_Set_Config1(ref Chip.Device, 0x60); // Config1: a=x1, p=x1, color=x1
		    HAL_Dev_Set_Prox_xGain(ref Chip.Device, 1);
		    HAL_Dev_Set_Prox_rDiode_Mask_NSWE(ref Chip.Device, 0);
		    HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, 100);
		    HAL_Dev_Set_Gesture_Drive_mA(ref Chip.Device, 100);
		    // Writes the widest color window, 0xffff and 0, in the (up, low) order used by
		    // API_APP_Set_Color_Thresholds.
		    HAL_Dev_Set_Color_Threshold(ref Chip.Device, 0xffff, 0);

		    HAL_Dev_Set_APers(ref Chip.Device, 0x00);		// color interrupt = 1

		    HAL_Dev_Set_Prox_Threshold(ref Chip.Device, 0x00ff, 0x0000); // Adv filter level = 255
		    HAL_Dev_Set_PPers(ref Chip.Device, 0x00);		// prox interrupt = 1
        }

        /// <summary>
        /// Writes the same GPENTH 0, GEXTH 255 and exit mask 0xf as Set_Visible_Data_Mode, so a
        /// freshly initialised device starts with the visible-mode register values.
        /// </summary>
        public void API_APP_Init_Sensor_Common_Gesture(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
		    HAL_Dev_Set_GPENTH(ref Chip.Device, 0);
		    HAL_Dev_Set_GEXTH(ref Chip.Device, 255);
		    HAL_Dev_Set_Gesture_FIFO_Thresh(ref Chip.Device, 0);
            HAL_Dev_Set_Gesture_Exit_Mask(ref Chip.Device, 0xf); // all four directions count at the
		    // 4x gain and 3x wtime is a better power mode
		    HAL_Dev_Set_Gesture_xGain(ref Chip.Device, 4);
		    HAL_Dev_Set_Gesture_xGWTime(ref Chip.Device, 3);
		    HAL_Dev_Set_Gesture_Dimension(ref Chip.Device, 0); // Normal gesture path
		    HAL_Dev_Set_GCNFG4(ref Chip.Device, 0);  // GFIFO interupt threshold = 1
        }

        /// <summary>
        /// Two LED power presets that differ only in pulse length and count: length code 3 with 4
        /// pulses here and length code 2 with 6 pulses in API_APP_Init_Sensor_Gest_Prox_Power1,
        /// each written to gesture and prox alike with boost 1.
        /// </summary>
        public void API_APP_Init_Sensor_Gest_Prox_Power(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            HAL_Dev_Set_Gesture_Pulse_Len(ref Chip.Device, 3);
            HAL_Dev_Set_Gesture_Pulse(ref Chip.Device, 4);
		    HAL_Dev_Set_Prox_Pulse_Len(ref Chip.Device, 3);
            HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 4);
		    HAL_Dev_Set_LEDBoost(ref Chip.Device, 1);	// 100% LED boost
        }

        public void API_APP_Init_Sensor_Gest_Prox_Power1(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            HAL_Dev_Set_Gesture_Pulse_Len(ref Chip.Device, 2);
            HAL_Dev_Set_Gesture_Pulse(ref Chip.Device, 6);
		    HAL_Dev_Set_Prox_Pulse_Len(ref Chip.Device, 2);
            HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 6);
		    HAL_Dev_Set_LEDBoost(ref Chip.Device, 1);	// 100% LED boost
        }

        public bool API_APP_Init_Sensor_RGBC_Prox_Gesture(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Common registers come first, then the power preset, gains and zeroed prox offsets,
            // and the gesture registers last. The returned bool comes from
            // HAL_I2C_Get_Last_I2C_Status, read once after all writes.
            API_APP_Init_Sensor_Common(ref Chip);
            API_APP_Init_Sensor_Gest_Prox_Power(ref Chip);
            HAL_Dev_Set_Color_xTime(ref Chip.Device, 3); // 16.7ms roughly 60Hz normal main light source
		    HAL_Dev_Set_Prox_xGain(ref Chip.Device, 4);
            HAL_Dev_Set_Color_xGain(ref Chip.Device, 64);
            HAL_Dev_Set_POffset_NE(ref Chip.Device,  0);
            HAL_Dev_Set_POffset_SW(ref Chip.Device,  0);
            API_APP_Init_Sensor_Common_Gesture(ref Chip);

            return HAL_I2C_Get_Last_I2C_Status();
        }

        public bool API_APP_Init_Gesture_Only(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Gesture-only set-up: the common chain with color gain 1, a 50000 µs ALS time that
            // converts to 18 steps of 2780 µs, and 5 prox pulses of length code 2 instead of a
            // power preset.
            API_APP_Init_Sensor_Common(ref Chip);
            HAL_Dev_Set_Color_xGain(ref Chip.Device, 1);
            this.APP_DEV_Set_ALS_Time_us(ref Chip, 50000);
		    HAL_Dev_Set_Prox_Pulse_Len(ref Chip.Device, 2);
            HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 5);
		    HAL_Dev_Set_LEDBoost(ref Chip.Device, 1);	// 100% LED boost

            API_APP_Init_Sensor_Common_Gesture(ref Chip);
            return HAL_I2C_Get_Last_I2C_Status();
        }

        public void Init_Sensor_Prox_Color(ref s_draderex_Color_Prox_Gesture_Chip Chip)
	    {
            // With the Dev_TCS3x90 flag the step becomes 2700 µs, and every later xTime conversion
            // uses that value.
            if (Chip.APP_Setup.Dev_TCS3x90) Chip.APP_Setup.Min_Integ_Time_us = 2700;

		    HAL_Dev_Set_Color_xGain(ref Chip.Device, 16);
            // 2000 µs is below one step, so APP_Util_Conv_us_xTime writes 1; the Enable value 0x07
            // then sets PON, AEN and PEN but no interrupt or gesture bits.
            APP_DEV_Set_ALS_Time_us(ref Chip, 2000);
            HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 8);
            HAL_Dev_Set_Enable(ref Chip.Device, 0x07);
        }

        public void Init_Sensor_Fast(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Stand-alone set-up that does not call API_APP_Init_Sensor_Common, so no ID check
            // happens; it writes persistence 1 for both interrupts and a prox window up to 0x03ff
            // before enabling PON, AEN and PEN.
            if (Chip.APP_Setup.Dev_TCS3x90) Chip.APP_Setup.Min_Integ_Time_us = 2700;

            HAL_Dev_Set_Color_xGain(ref Chip.Device, 16);
            APP_DEV_Set_ALS_Time_us(ref Chip, 2000);
            HAL_Dev_Set_Wait_xTime (ref Chip.Device, 1);
            HAL_Dev_Set_Config1(ref Chip.Device, 0x60); // Config1: a=x1, p=x1, color=x1
            HAL_Dev_Set_Prox_xGain(ref Chip.Device, 1);
            HAL_Dev_Set_Color_Threshold(ref Chip.Device, 0xffff, 0);
            HAL_Dev_Set_Prox_Threshold(ref Chip.Device, 0x03ff, 0x0000);
            HAL_Dev_Set_APers(ref Chip.Device, 1);		// color interrupt = 1
            HAL_Dev_Set_PPers(ref Chip.Device, 1);		// prox interrupt = 1
            HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, 100);
            HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 8);
            HAL_Dev_Set_Enable(ref Chip.Device, 0x07);

        }

        public void APP_DEV_UpdateDeviceAll(ref s_draderex_Color_Prox_Gesture_Chip Chip)
	    {
		    // Calls each HAL getter for its effect on Chip.Device and ignores the returned values;
		    // the offset registers come last through APP_DEV_UpdateDeviceOffset, whose returned
		    // struct is also dropped here.
		    HAL_Dev_Get_Color_xGain(ref Chip.Device);
		    HAL_Dev_Get_Color_xTime(ref Chip.Device);
		    HAL_Dev_Get_Clear(ref Chip.Device);
		    HAL_Dev_Get_Red(ref Chip.Device);
		    HAL_Dev_Get_Green(ref Chip.Device);
		    HAL_Dev_Get_Blue(ref Chip.Device);
		    HAL_Dev_Get_Prox_Drive_mA(ref Chip.Device);
		    HAL_Dev_Get_Prox_xGain(ref Chip.Device);
		    HAL_Dev_Get_Prox(ref Chip.Device);
		    HAL_Dev_Get_Prox_Pulse(ref Chip.Device);
		    HAL_Dev_Get_Prox_rDiode_NSWE(ref Chip.Device);
		    HAL_Dev_Get_Wait_xTime(ref Chip.Device);
		    HAL_Dev_Get_Config1(ref Chip.Device);
		    HAL_Dev_Get_Config2(ref Chip.Device);
		    HAL_Dev_Get_GCNFG1(ref Chip.Device);
		    HAL_Dev_Get_GCNFG2(ref Chip.Device);
		    HAL_Dev_Get_GCNFG3(ref Chip.Device);
		    HAL_Dev_Get_GPULSE_GPLEN(ref Chip.Device);
		    this.APP_DEV_UpdateDeviceOffset(ref Chip);
	    }

	    public sOffset_Reg APP_DEV_UpdateDeviceOffset(ref s_draderex_Color_Prox_Gesture_Chip Chip)
	    {
            sOffset_Reg Off;
 		    
            // Reads the six offset registers into a new sOffset_Reg and returns it;
            // Process_RGBC_Prox_Gesture_Raw_Data1 calls this before logging Get_Offset_Text.
            Off.rGOffset_N = HAL_Dev_Get_GOffset_N(ref Chip.Device);
		    Off.rGOffset_S = HAL_Dev_Get_GOffset_S(ref Chip.Device);
		    Off.rGOffset_E = HAL_Dev_Get_GOffset_E(ref Chip.Device);
		    Off.rGOffset_W = HAL_Dev_Get_GOffset_W(ref Chip.Device);
		    Off.rPOffset_NE = HAL_Dev_Get_POffset_NE(ref Chip.Device);
		    Off.rPOffset_SW = HAL_Dev_Get_POffset_SW(ref Chip.Device);
		    return Off;
	    }

        public void API_APP_Poll_Device(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
		    // Both OK flags are cleared first so every early return below leaves them false,
		    // telling the caller this poll produced no new reading.
		    Chip.APP_Color_Data.Lux_OK = false;
            Chip.APP_Prox_Data.Prox_OK = false;

		    if(!Chip.APP_Setup.Enable_Int_Poll) return;

		    HAL_Dev_Get_StDATA(ref Chip.Device);
		    HAL_Dev_Get_rISTATUS(ref Chip.Device);

            // Only PON is required here; APP_DEV_Process_ALS and APP_DEV_Process_Prox each test
            // their own enable bit as well.
            bool power_on = (Chip.Device.Enable & PON) == PON;
            if(!power_on) return;

            DateTime time_now = DateTime.Now;
            // A failed I2C transfer during the status reads ends the poll before any data is
            // processed.
            if (!HAL_I2C_Get_Last_I2C_Status()) return;

            if (Chip.APP_Setup.Dev_Color)
            {
                // The timestamp is taken before processing and only for color; prox data gets
                // none.
                Chip.APP_Color_Data.Timestamp = time_now;
                APP_DEV_Process_ALS(ref Chip);
            }
            if (Chip.APP_Setup.Dev_Prox)
            {
                APP_DEV_Process_Prox(ref Chip);
            }
        }


//====================================
// Interrupt Functions
//====================================

        // Event codes handed to Event_Callback
        enum Event_Index { AINT = 0, PINT = 1, Sat = 2 }

        // look for and process color (als/rgbc) Prox interrupts
  	    public void APP_DEV_Process_Status(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            byte Status = Chip.Device.Status;
            bool Prox_Flag = false;
            bool Color_Flag = false;

            // Both interrupt flags are captured before HAL_Dev_Clear_Both_Interrupt, and
            // everything below works from these captured values.
            Color_Flag = HAL_Dev_Get_Last_AINT(ref Chip.Device) != 0 ? true : false;
            Prox_Flag = HAL_Dev_Get_Last_PINT(ref Chip.Device) != 0 ? true : false;
		    HAL_Dev_Clear_Both_Interrupt();

            if(Color_Flag)
            {
			    // Recentres the color window on the current clear count and records whether the
			    // count rose, which Last_Color_Int_State_Hi then reports through the AINT event.
			    API_APP_Set_Color_Thresholds(ref Chip,50);		// 50% above and below current reading
			    Chip.Callback.Event_Callback((int) Event_Index.AINT, Chip.APP_Color_Data.Last_Color_Int_State_Hi);
			    HAL_Dev_Set_APers (ref Chip.Device, 1);	// run while waiting for next interrupt
            }
 		    
            // A pending saturation is reported once as a Sat event and then handled like a prox
            // interrupt, so the hysteresis thresholds are rewritten too.
            if(Chip.APP_Prox_Data.Prox_Saturated)
            {
                Chip.APP_Prox_Data.Prox_Saturated = false;
                Chip.Callback.Event_Callback((int) Event_Index.Sat, false);
                Prox_Flag = true;
            }
            if (Prox_Flag)
            {
	            // PINT is reported only when APP_DEV_Check_Prox_Change flipped the mode, with the
	            // new detect state as the event value.
	            APP_DEV_Check_Prox_Change(ref Chip);
                if(Chip.APP_Prox_Data.Prox_Mode_Changed) Chip.Callback.Event_Callback((int) Event_Index.PINT, Chip.APP_Prox_Data.Prox_Detect_Mode);
            }
        }

        /// <summary>
        /// Hysteresis switch between release mode, waiting for prox above Detect_Threshold, and
        /// detect mode, waiting for prox below Release_Threshold. After a flip, Prox_Mode_Changed
        /// stays true until the next call, which clears it and returns without reading prox, so one
        /// interrupt after each flip is consumed. Example with Detect 550, Release 450 and
        /// Prox_xTime 1: max is 1023 + 1 = 1024; in release mode a prox of 600 writes 1024 and 450
        /// and enters detect mode, while 500 in detect mode just rewrites that same pair.
        /// </summary>
        private void APP_DEV_Check_Prox_Change(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
		    // already switched? reset and return;
            if (Chip.APP_Prox_Data.Prox_Mode_Changed)
            {
                Chip.APP_Prox_Data.Prox_Mode_Changed = false;
                return;
            }

            ushort prox = Chip.Device.Prox;
            ushort max = (ushort) (APP_DEV_Get_Max_Prox_Count(ref Chip) + 1);

            if (Chip.APP_Prox_Data.Prox_Detect_Mode)
            {
                if(prox < Chip.APP_Prox_Setup.Release_Threshold)
                {
                    HAL_Dev_Set_Prox_Threshold(ref Chip.Device, (ushort) Chip.APP_Prox_Setup.Detect_Threshold, 0);
                    Chip.APP_Prox_Data.Prox_Detect_Mode = false;
                    Chip.APP_Prox_Data.Prox_Mode_Changed = true;
                }
                else HAL_Dev_Set_Prox_Threshold(ref Chip.Device, max, (ushort) Chip.APP_Prox_Setup.Release_Threshold);
            }
            else
            {
                if(prox > Chip.APP_Prox_Setup.Detect_Threshold) 
                {
                    HAL_Dev_Set_Prox_Threshold(ref Chip.Device, max, (ushort) Chip.APP_Prox_Setup.Release_Threshold);
                    Chip.APP_Prox_Data.Prox_Detect_Mode = true;
                    Chip.APP_Prox_Data.Prox_Mode_Changed = true;
                }
                else HAL_Dev_Set_Prox_Threshold(ref Chip.Device, (ushort) Chip.APP_Prox_Setup.Detect_Threshold, 0);
            }

		    HAL_Dev_Set_PPers(ref Chip.Device, 1);        // assert immediately

        }

        /// <summary>
        /// Arms the detect thresholds only when not already in detect mode, writing
        /// Detect_Threshold plus Min_Prox_Count_Offset together with 0, then records detect mode.
        /// </summary>
        private void APP_DEV_Set_Prox_Detect_Thresholds(ref s_draderex_Color_Prox_Gesture_Chip Chip)
	    {
		    if(Chip.APP_Prox_Data.Prox_Detect_Mode) return;
 		    ushort up = 0x0000;
		    ushort low = (ushort) (Chip.APP_Prox_Setup.Detect_Threshold + Chip.APP_Prox_Setup.Min_Prox_Count_Offset);

		    HAL_Dev_Set_Prox_Threshold(ref Chip.Device, low, up);
		    Chip.APP_Prox_Data.Prox_Detect_Mode = true;
	    }

        /// <summary>
        /// Mirror of the method above: only in detect mode, it writes one past the max prox count
        /// with Release_Threshold plus Min_Prox_Count_Offset and clears detect mode. The two guards
        /// make repeated calls no-ops.
        /// </summary>
        private void APP_DEV_Set_Prox_Release_Thresholds(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            if(!Chip.APP_Prox_Data.Prox_Detect_Mode) return;
            ushort low = (ushort) (Chip.APP_Prox_Setup.Release_Threshold + Chip.APP_Prox_Setup.Min_Prox_Count_Offset);
            ushort up = (ushort) (APP_DEV_Get_Max_Prox_Count(ref Chip) + 1);

            HAL_Dev_Set_Prox_Threshold(ref Chip.Device, up, low);
            Chip.APP_Prox_Data.Prox_Detect_Mode = false;
        }

        // Clear prox interrupt
        private void APP_DEV_Process_Prox(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Needs both PEN and PON; an invalid sample only bumps prox_invalid_count, and a count
            // above Prox_xTime * 1023 (1023 at one step) returns without setting Prox_OK.
            bool power_on = (Chip.Device.Enable & (PEN | PON)) == (PEN | PON);
            if(!power_on) return;

            if(HAL_Dev_Get_Last_PValid(ref Chip.Device) == 0)
            {
                prox_invalid_count++;
                return;
            }
            int pcount = Chip.Device.Prox;
            uint sat = Chip.Device.Prox_xTime * 1023;
            if(pcount > sat) return;
            Chip.APP_Prox_Data.Prox_OK = true;
        }

        /// <summary>
        /// Full scale is 1024 counts per integration step minus one, e.g. 4 steps give 4095; from
        /// 64 steps on the value is pinned to 0xffff, the ushort limit.
        /// </summary>
        private ushort APP_DEV_Get_Max_Prox_Count(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            if(Chip.Device.Prox_xTime > 63) return 0xffff; // saturation
            else return (ushort) (Chip.Device.Prox_xTime * 1024 - 1);
        }

        /// <summary>
        /// Clamps both levels to the current full-scale count before storing them; with Prox_xTime
        /// 1 a detect of 1500 is stored as 1023. Nothing is written to the device here;
        /// APP_DEV_Check_Prox_Change uses the stored values on the next interrupt.
        /// </summary>
        private void API_APP_Set_Prox_Detect_Release_Threshold(ref s_draderex_Color_Prox_Gesture_Chip Chip, ushort detect, ushort release)
        {
            ushort max = APP_DEV_Get_Max_Prox_Count(ref Chip);
            if(detect > max) detect = max;
            if(release > max) release = max;
            Chip.APP_Prox_Setup.Detect_Threshold = detect;
            Chip.APP_Prox_Setup.Release_Threshold = release;
        }
        private int API_APP_Get_Last_Prox_Interrupt(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            return HAL_Dev_Get_Last_PINT(ref Chip.Device);
        }
        private void API_APP_Clear_Prox_Interrupt()
        {
            HAL_Dev_Clear_Prox_Interrupt ();
        }

//====================================
// Device 
//====================================

        public void APP_DEV_Process_ALS(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Gates on the Dev_Color flag and on both AEN and PON; an invalid sample only bumps
            // color_invalid_count. Auto gain runs after color processing, so it judges the clear
            // count just used.
            if(!Chip.APP_Setup.Dev_Color) return;
            bool power_on = (Chip.Device.Enable & (AEN | PON)) == (AEN | PON);
            if(!power_on) return;

            if(HAL_Dev_Get_Last_AValid(ref Chip.Device) == 0)
            {
                color_invalid_count++;
                return;
            }
            APP_DEV_Process_Color(ref Chip);

            if(Chip.APP_Color_Setup.Auto_Gain_Enable) APP_DEV_AutoGainALS (ref Chip);
        }

        /// <summary>
        /// Raises gain when clear is under 100 and lowers it when clear reaches 75% of full scale;
        /// the returned flag comes from whichever step ran last. Example at ALS_xTime 3: full scale
        /// 3071, 75% point 2304, so a clear of 2500 drops gain one step.
        /// </summary>
        public bool APP_DEV_AutoGainALS (ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
		    bool rc = false;

            if (Chip.Device.Color.Clear < 100) rc = APP_DEV_Inc_Color_xGain (ref Chip);
		    if (APP_DEV_CloseSaturation75(ref Chip, Chip.Device.Color.Clear)) rc = APP_DEV_Dec_Color_xGain (ref Chip);
		    return rc;
        }

        /// <summary>
        /// Gain ladder 1 → 4 → 16 → 60, with 2 and 3 also going to 4; any gain above 16 returns
        /// false. Enable is saved, written as 0 for the gain write and then restored, so the
        /// caller's enable bits come back unchanged.
        /// </summary>
        public bool APP_DEV_Inc_Color_xGain(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
		    byte gain = Chip.Device.ALS_xGain;
		    if(gain > 16) return false;	// until 64x is stable

		    byte enable = Chip.Device.Enable;
		    HAL_Dev_Set_Enable(ref Chip.Device, 0x00);
            if (gain < 4) HAL_Dev_Set_Color_xGain(ref Chip.Device, 4);
            else if (gain < 16) HAL_Dev_Set_Color_xGain(ref Chip.Device, 16);
            else HAL_Dev_Set_Color_xGain(ref Chip.Device, 60);
		    HAL_Dev_Set_Enable(ref Chip.Device, enable);
            return true;
        }

        /// <summary>
        /// Steps down: above 16 → 16, 5..16 → 4, 2..4 → 1; gain 1 returns false. The same save,
        /// zero and restore of Enable surrounds the write.
        /// </summary>
        public bool APP_DEV_Dec_Color_xGain(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            byte gain = Chip.Device.ALS_xGain;
		    if(gain == 1) return false;

		    byte enable = Chip.Device.Enable;

		    HAL_Dev_Set_Enable(ref Chip.Device, 0x00);
 	
		    if(gain > 16) HAL_Dev_Set_Color_xGain(ref Chip.Device, 16);
		    else if(gain > 4) HAL_Dev_Set_Color_xGain(ref Chip.Device, 4);
            else HAL_Dev_Set_Color_xGain(ref Chip.Device, 1);
		    HAL_Dev_Set_Enable(ref Chip.Device, enable);
            return true;
        }

        // use the digital count they will saturate at
        public bool APP_DEV_Saturated(ref s_draderex_Color_Prox_Gesture_Chip Chip, uint data)
        {
 		    uint satnum = APP_DEV_Get_Max_Color_Count(ref Chip);

		    if(data < satnum) return false;
		    return true;
        }


//====================================
// Color Functions
//====================================

        public bool APP_DEV_CloseSaturation75 (ref s_draderex_Color_Prox_Gesture_Chip Chip, uint data)
        {
 		    // Example at ALS_xTime 18: full scale 18431, minus 18431 >> 2 = 4607, gives a limit of
 		    // 13824.
 		    uint max = APP_DEV_Get_Max_Color_Count (ref Chip);
		    max = max - (max>>2); // minus 25% is ~ 75% saturation

		    if (data < max) return false;
		    return true;
        }
        /// <summary>
        /// Same test with a caller-chosen percentage: at full scale 3071 and 90 percent the integer
        /// limit is 276390 / 100 = 2763, and data at or above it returns true.
        /// </summary>
        public bool APP_DEV_CloseSaturation_P(ref s_draderex_Color_Prox_Gesture_Chip Chip, uint percent, ushort data)
        {
 		    uint max = APP_DEV_Get_Max_Color_Count (ref Chip);
		    max = (max * percent) / 100;

		    if (data < max) return false;
		    return true;
        }

        /// <summary>
        /// Same 1024-per-step scale as the prox version; ALS_xTime comes from the register mirror,
        /// so the mirror has to match the current ALS time.
        /// </summary>
        public uint APP_DEV_Get_Max_Color_Count(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            if(Chip.Device.ALS_xTime > 63) return 0xffff; // saturation
            else return Chip.Device.ALS_xTime * 1024 - 1;
        }

        public void API_APP_Set_DGF(ref s_draderex_Color_Prox_Gesture_Chip Chip, int DGF)
        {
		    Chip.APP_Color_Setup.DGF = DGF;
        }
        public void API_APP_Set_CalArray (ref s_draderex_Color_Prox_Gesture_Chip Chip, int rr, int rg, int rb, int gr, int gg, int gb, int br, int bg, int bb)
        {
            // A green-green entry other than 1000 shows a modal warning box, and the values are
            // stored anyway.
            if(gg != 1000) MessageBox.Show("Green Green CalArray is not equal to Unity");

		    Chip.APP_Color_Setup.CalArray[0,0] = rr;
            Chip.APP_Color_Setup.CalArray[0,1] = rg;
            Chip.APP_Color_Setup.CalArray[0,2] = rb;

            Chip.APP_Color_Setup.CalArray[1,0] = gr;
            Chip.APP_Color_Setup.CalArray[1,1] = gg;
            Chip.APP_Color_Setup.CalArray[1,2] = gb;

            Chip.APP_Color_Setup.CalArray[2,0] = br;
            Chip.APP_Color_Setup.CalArray[2,1] = bg;
            Chip.APP_Color_Setup.CalArray[2,2] = bb;
        }
        /// <summary>
        /// Two-segment color temperature fit: APP_DEV_Get_BR_CTi uses Coef1 and Offset1 when Blue *
        /// 1000 / Red is below BR_Thresh and Coef2 and Offset2 otherwise.
        /// </summary>
        public void API_APP_Set_CT_Coef (ref s_draderex_Color_Prox_Gesture_Chip Chip, int CT_Coef1, int CT_Offset1, int BR_Thresh, int CT_Coef2, int CT_Offset2)
        {
            Chip.APP_Color_Setup.CT_Coef1 = CT_Coef1;
            Chip.APP_Color_Setup.CT_Offset1 = CT_Offset1;

            Chip.APP_Color_Setup.BR_Thresh = BR_Thresh;

            Chip.APP_Color_Setup.CT_Coef2 = CT_Coef2;
            Chip.APP_Color_Setup.CT_Offset2 = CT_Offset2;
        }

        /// <summary>
        /// Single-segment form: both segments get the same coefficient and offset, so the branch
        /// choice in APP_DEV_Get_BR_CTi does not change the result.
        /// </summary>
        public void API_APP_Set_CT_Coef(ref s_draderex_Color_Prox_Gesture_Chip Chip, int CT_Coef1, int CT_Offset1)
        {
            Chip.APP_Color_Setup.CT_Coef1 = CT_Coef1;
            Chip.APP_Color_Setup.CT_Offset1 = CT_Offset1;

            Chip.APP_Color_Setup.BR_Thresh = 1; // set 1 to use p1 coefficients always since BR_Thresh is >=1

            Chip.APP_Color_Setup.CT_Coef2 = CT_Coef1;
            Chip.APP_Color_Setup.CT_Offset2 = CT_Offset1;
        }

        // mostly for the purpose of demo application to setup thresholds periodically
        // not for typical application
        private void API_APP_Set_Color_Thresholds (ref s_draderex_Color_Prox_Gesture_Chip Chip, uint percent)
        {
            // The direction is judged against the previous centre before it is replaced: a clear
            // count above the old centre reports Hi. Example with percent 50 and clear 1000:
            // margin 500, upper 2000, lower 500. At clear 8 or less the window becomes 0..8, and
            // the upper bound is capped at full scale, e.g. 3071 at ALS_xTime 3.
            uint clear = Chip.Device.Color.Clear;

		    if(clear > Chip.APP_Color_Data.Last_Color_Threshold) Chip.APP_Color_Data.Last_Color_Int_State_Hi = true;
		    else Chip.APP_Color_Data.Last_Color_Int_State_Hi = false;

		    Chip.APP_Color_Data.Last_Color_Threshold = clear;

		    uint margin = Chip.APP_Color_Data.Last_Color_Threshold * percent / 100;
		    uint low, up;

            if(clear > 8)
            {
			    up = Chip.APP_Color_Data.Last_Color_Threshold + margin*2;
			    low = Chip.APP_Color_Data.Last_Color_Threshold - margin;
		    }
            else
            {
			    up = 8;
			    low = 0;
		    }
            uint max = APP_DEV_Get_Max_Color_Count(ref Chip);
		    if(up > max) up = max;
		    if(low > max) low = 0;


		    HAL_Dev_Set_Color_Threshold(ref Chip.Device, (ushort) up, (ushort) low); // active during integ period
        }

        private int API_APP_Get_Last_Color_Interrupt(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            return HAL_Dev_Get_Last_AINT (ref Chip.Device);
        }
        private void API_APP_Clear_Color_Interrupt(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            HAL_Dev_Clear_Color_Interrupt ();
        }

        public void APP_DEV_Process_Color (ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Color pipeline: IR estimate, IR subtracted from each channel, calibration matrix
            // applied with 1000 in CalArray standing for a factor of one, then lux, then color
            // temperature, then IR share of clear and saturation. Lux has to come before CT
            // because APP_DEV_Get_BR_CTi returns early unless Lux_OK is true.
            Chip.APP_Color_Data.IR = APP_Util_Get_RGBC_IR(Chip.Device.Color);
            Chip.APP_Color_Data.RGBi = APP_Util_Matrix_Sub(Chip.Device.Color, Chip.APP_Color_Data.IR);
            Chip.APP_Color_Data.RGBii_1000 = APP_Util_Matrix_Multiply_Int(Chip.APP_Color_Setup.CalArray, Chip.APP_Color_Data.RGBi);
		    API_APP_Get_Last_mLUX (ref Chip);
            APP_DEV_Get_BR_CTi(ref Chip);
		    // A zero clear count yields a ratio of 0 instead of dividing by zero. Example: IR 50
		    // and clear 800 give 50 * 100 / 800 = 6.
		    if(Chip.Device.Color.Clear == 0) Chip.APP_Color_Data.Clear_Ratio100 = 0;
            else Chip.APP_Color_Data.Clear_Ratio100 = (uint) Chip.APP_Color_Data.IR * 100 / Chip.Device.Color.Clear;
            Chip.APP_Color_Data.Saturation100 = APP_Util_Get_Device_Saturation100 (Chip.APP_Color_Data.RGBii_1000);
        }

        /// <summary>
        /// IR is half of what R + G + B exceeds clear by, floored at zero: R 300, G 400, B 200 and
        /// clear 800 give (900 - 800) / 2 = 50.
        /// </summary>
        public uint APP_Util_Get_RGBC_IR(iColor4 RGBC)
        {
		    uint n = (uint)RGBC.Red + (uint)RGBC.Green + (uint)RGBC.Blue;
		    return APP_Util_Sub_Color(n, RGBC.Clear) / 2;
        }

        /// <summary>
        /// The uint subtraction wraps when color2 is larger, and the int cast turns the wrapped
        /// value back into the negative difference in an unchecked context, which is then clamped:
        /// 100 - 150 becomes -50 and returns 0.
        /// </summary>
        public uint APP_Util_Sub_Color(uint color1, uint color2)
        {
	        int res = (int) (color1 - color2);
	        if(res < 0) res = 0;
            return (uint) res;
        }

        /// <summary>
        /// Subtracts the same value from red, green and blue, each floored at zero; clear is not
        /// carried into the result.
        /// </summary>
        public iColor APP_Util_Matrix_Sub(iColor4 matrix, uint val)
        {
            iColor n;
            n.Red = APP_Util_Sub_Color(matrix.Red, val);
            n.Green = APP_Util_Sub_Color(matrix.Green, val);
            n.Blue = APP_Util_Sub_Color(matrix.Blue, val);
            return n;
        }

        /// <summary>
        /// Row i of CalArray forms output channel i: red uses CalArray[0,*], green [1,*], blue
        /// [2,*]. Example: green row (100, 1000, -200) on RGBi (250, 350, 150) gives 25000 + 350000
        /// - 30000 = 345000.
        /// </summary>
        public iColor APP_Util_Matrix_Multiply_Int(int[,] CalArray, iColor RGBi)
        {
            iColor RGB;
            RGB.Red = APP_Util_Matrix_Multiply_Int(RGBi, CalArray[0,0], CalArray[0,1], CalArray[0,2]);
            RGB.Green = APP_Util_Matrix_Multiply_Int(RGBi, CalArray[1,0], CalArray[1,1], CalArray[1,2]);
            RGB.Blue = APP_Util_Matrix_Multiply_Int(RGBi, CalArray[2,0], CalArray[2,1], CalArray[2,2]);
            return RGB;
        }

        /// <summary>
        /// Dot product of the three channels with the given coefficients, with negative sums
        /// clamped to 0 before the uint cast; this iColor4 overload serves the DGF-zero lux path on
        /// raw counts.
        /// </summary>
        public uint APP_Util_Matrix_Multiply_Int(iColor4 RGBi, int red, int green, int blue)
        {
            long rc = (RGBi.Red * red) + (RGBi.Green * green) + (RGBi.Blue * blue);
            if(rc < 0) rc = 0;
            return (uint) rc;
        }
        public uint APP_Util_Matrix_Multiply_Int(iColor RGBi, int red, int green, int blue)
        {
            long rc = (RGBi.Red * red) + (RGBi.Green * green) + (RGBi.Blue * blue);
            if(rc < 0) rc = 0;
            return (uint) rc;
        }
        public uint APP_Util_Max_RGB(iColor RGB)
        {
            uint max = 0;
            if(RGB.Red > max) max = RGB.Red;
            if(RGB.Green > max) max = RGB.Green;
            if(RGB.Blue > max) max = RGB.Blue;
            return max;
        }

        public uint APP_Util_Min_RGB(iColor RGB)
        {
            uint min = RGB.Red;
            if(RGB.Green < min) min = RGB.Green;
            if(RGB.Blue < min) min = RGB.Blue;
            return min;
        }

        /// <summary>
        /// Saturation in percent of the strongest channel, (max - min) * 100 / max, e.g. 345000,
        /// 200000 and 100000 give 245000 * 100 / 345000 = 71. All-zero input returns 0 instead of
        /// dividing by zero.
        /// </summary>
        public uint APP_Util_Get_Device_Saturation100(iColor RGBii)
        {
            uint max = APP_Util_Max_RGB(RGBii);
            uint min = APP_Util_Min_RGB(RGBii);
            if(max == 0) return 0;
            else return ((max - min) * 100) / max;
        }

        public void API_APP_Get_Last_mLUX(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Lux uses DGF and the green row of CalArray as coefficients, so changing that row
            // changes both the green output and lux.
            API_APP_Get_Last_mLUX(ref Chip, Chip.APP_Color_Setup.DGF, Chip.APP_Color_Setup.CalArray[1, 0],
                Chip.APP_Color_Setup.CalArray[1, 1], Chip.APP_Color_Setup.CalArray[1, 2]);
        }
        public void API_APP_Get_Last_mLUX(ref s_draderex_Color_Prox_Gesture_Chip Chip, int DGF, int R_Coef, int G_Coef, int B_Coef)
        {
            // Lux_OK starts false and stays false on every early return, including a green count
            // at full scale.
            Chip.APP_Color_Data.Lux_OK = false;
            if(APP_DEV_Saturated(ref Chip, Chip.Device.Color.Green)) return;

		    // DGF 0 selects an uncalibrated mode: with all coefficients zero, mLux is clear * 1000
		    // and Lux_OK is set; otherwise mLux is the dot product on the raw counts and Lux_OK
		    // stays false.
		    if(DGF==0)
            {
                if(R_Coef==0 & G_Coef==0 & B_Coef==0)
                {
                    Chip.APP_Color_Data.Lux_OK = true;
                    Chip.APP_Color_Data.mLux = (int)Chip.Device.Color.Clear * 1000;
                }
                else
                {
                    Chip.APP_Color_Data.mLux = (int) APP_Util_Matrix_Multiply_Int(Chip.Device.Color, R_Coef, G_Coef, B_Coef);
                }
    		    return;
    	    }

		    // raw_gain folds time and gain into one divisor: 50040 µs at gain 1 with DGF 245 gives
		    // 500400 / 245 = 2042. A zero result is forced to 1, so the division below never
		    // divides by zero.
		    uint atime_us = APP_DEV_Get_ALS_Time_us(ref Chip);
		    uint raw_gain = ((uint)atime_us*(uint)Chip.Device.ALS_xGain*10) / (uint)DGF;

		    if(raw_gain==0) raw_gain = 1;

            Chip.APP_Color_Data.Lux_Extended = false;

		    // extended Lux reporting
		    if(Chip.APP_Color_Setup.Lux_Extend_Enable)
		    {
                // With extension on and clear at 75% of full scale, RGBi and the calibrated result
                // are rebuilt from raw counts scaled by the per-thousand IRF factors that earlier
                // unsaturated samples stored; below that point the factors are refreshed as 1000
                // minus IR * 1000 / channel, e.g. IR 50 and red 500 give 900.
                if (APP_DEV_CloseSaturation75(ref Chip, Chip.Device.Color.Clear))
                {
				    // extended
				    Chip.APP_Color_Data.RGBi.Red 	= ((Chip.Device.Color.Red * Chip.APP_Color_Data.IRF.Red)/1000);
				    Chip.APP_Color_Data.RGBi.Green	= ((Chip.Device.Color.Green * Chip.APP_Color_Data.IRF.Green)/1000);
				    Chip.APP_Color_Data.RGBi.Blue	= ((Chip.Device.Color.Blue * Chip.APP_Color_Data.IRF.Blue)/1000);
				    Chip.APP_Color_Data.RGBii_1000 = APP_Util_Matrix_Multiply_Int(Chip.APP_Color_Setup.CalArray, Chip.APP_Color_Data.RGBi);
    		
				    Chip.APP_Color_Data.Lux_Extended = true;
                }
 			    else
 			    {
 				    //normal

 				    if(Chip.APP_Color_Data.RGBi.Red != 0) Chip.APP_Color_Data.IRF.Red = 1000 - ((Chip.APP_Color_Data.IR*1000) / Chip.Device.Color.Red);
 				    if(Chip.APP_Color_Data.RGBi.Green != 0) Chip.APP_Color_Data.IRF.Green = 1000 - ((Chip.APP_Color_Data.IR*1000) / Chip.Device.Color.Green);
 				    if(Chip.APP_Color_Data.RGBi.Blue != 0) Chip.APP_Color_Data.IRF.Blue = 1000 - ((Chip.APP_Color_Data.IR*1000) / Chip.Device.Color.Blue);
 			    }
 		    }
            else
            if(APP_DEV_Saturated(ref Chip, Chip.Device.Color.Clear)) return;

            // Without extension, a clear count at full scale has already returned with Lux_OK
            // false. n is 20 times the coefficient dot product on RGBi, e.g. RGBi (200, 300, 100)
            // with (100, 1000, -200) gives 300000, so n = 6000000.
            uint n = (uint)20 * APP_Util_Matrix_Multiply_Int(Chip.APP_Color_Data.RGBi, R_Coef, G_Coef, B_Coef);

		    // For large n the division comes first, so the product is formed from the smaller
		    // quotient: 6000000 / 2042 = 2938 and 500 * 2938 = 1469000 mLux. Smaller n is
		    // multiplied first, which keeps more of the fraction.
		    if(n > 1000000) n = (500 * (n / raw_gain));
		    else n = (500 * n / raw_gain);

 		    Chip.APP_Color_Data.Lux_OK = true;
		    Chip.APP_Color_Data.mLux = (int) n;
	    }

        public void  APP_DEV_Get_BR_CTi(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // CT is valid only with nonzero red in RGBi and a valid lux. The segment is chosen on
            // Blue * 1000 / Red against BR_Thresh, then CT = Coef * Blue / Red + Offset in integer
            // math, e.g. Coef 3000, Blue 500, Red 1000 and Offset 1000 give 1500 + 1000 = 2500.
            Chip.APP_Color_Data.CT_OK = false;
		    if(Chip.APP_Color_Data.RGBi.Red == 0) return;
		    if(!Chip.APP_Color_Data.Lux_OK) return;
		    Chip.APP_Color_Data.CT_OK = true;

		    // CT Rules
            if (((long)Chip.APP_Color_Data.RGBi.Blue*1000) / Chip.APP_Color_Data.RGBi.Red < Chip.APP_Color_Setup.BR_Thresh) Chip.APP_Color_Data.CT = (int)(Chip.APP_Color_Setup.CT_Coef1 * (long)Chip.APP_Color_Data.RGBi.Blue / (long)Chip.APP_Color_Data.RGBi.Red + Chip.APP_Color_Setup.CT_Offset1);
            else Chip.APP_Color_Data.CT = (int)(Chip.APP_Color_Setup.CT_Coef2 * (long)Chip.APP_Color_Data.RGBi.Blue / (long)Chip.APP_Color_Data.RGBi.Red + Chip.APP_Color_Setup.CT_Offset2);
        }

//====================================
// Time Conversion Functions
//====================================

        public uint APP_Util_Conv_us_xTime(ref s_draderex_Color_Prox_Gesture_Chip Chip, uint time_us)
        {
            // Rounds to the nearest whole step: with a 2780 µs step, 50000 µs gives (50000 + 1390)
            // / 2780 = 18. Below one step the result is 1, and above 614400 µs it is 256.
            if (time_us > 614400) return 256;
            else if (time_us < Chip.APP_Setup.Min_Integ_Time_us) return 1;
            else return (time_us + Chip.APP_Setup.Min_Integ_Time_us / 2) / Chip.APP_Setup.Min_Integ_Time_us;
        }

        public uint APP_Util_Conv_xTime_us(ref s_draderex_Color_Prox_Gesture_Chip Chip, uint xTime)
        {
            // The inverse does no rounding, so 18 steps read back as 50040 µs, not the 50000
            // requested.
            return xTime * Chip.APP_Setup.Min_Integ_Time_us;
        }

        public uint APP_DEV_Get_ALS_Time_us(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            return APP_Util_Conv_xTime_us(ref Chip, HAL_Dev_Get_Color_xTime(ref Chip.Device));
        }

        public void APP_DEV_Set_ALS_Time_us(ref s_draderex_Color_Prox_Gesture_Chip Chip, uint time_us)
        {
            HAL_Dev_Set_Color_xTime(ref Chip.Device, APP_Util_Conv_us_xTime(ref Chip, time_us));
        }

        public uint APP_DEV_Get_Wait_Time_us(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            return APP_Util_Conv_xTime_us(ref Chip, HAL_Dev_Get_Wait_xTime(ref Chip.Device));
        }

        public void APP_DEV_Set_Wait_Time_us(ref s_draderex_Color_Prox_Gesture_Chip Chip, uint time_us)
        {
            HAL_Dev_Set_Wait_xTime(ref Chip.Device, APP_Util_Conv_us_xTime(ref Chip, time_us));
        }

        public uint APP_DEV_Get_Prox_Pulse_us(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Pulse count is the register value plus one: register 3 means 4 pulses, and 2780 * 4
            // * 6 / 1024 = 65 µs in integer math.
            int pulses = Chip.Device.Prox_rPulse + 1;
            return (uint) ((long)Chip.APP_Setup.Min_Integ_Time_us * pulses * 6 / 1024);
        }

//====================================
// Gesture Routines
//====================================

        public void Print_Raw_Gesture_State(s_draderex_Color_Prox_Gesture_Chip Chip, sRawData RawData)
        {
            // Prints only when enabled and when the chip's raw state differs from the last one
            // printed, so each state shows once per change; Print_Debug_Port has to be set
            // whenever printing is on.
            if (!Chip.APP_Gesture_DD_Setup.Print_Raw_Gesture_State) return;
            if (last_state == Chip.APP_Gesture_DD_Setup.Raw_Data_State) return;
            Print_Debug_Port(Get_Gesture_State_Text(RawData));
            last_state = Chip.APP_Gesture_DD_Setup.Raw_Data_State;
        }

        public void Print_Startup_Activity(ref s_draderex_Color_Prox_Gesture_Chip Chip, string txt)
        {
            if (!Chip.APP_Gesture_DD_Setup.Print_Startup_Activity) return;
            Print_Debug_Port(txt);
        }

        /// <summary>
        /// Holds the last state printed by Print_Raw_Gesture_State; it starts at the enum's zero
        /// value.
        /// </summary>
        sRawDataStates last_state;

        public string Get_Gesture_State_Text(s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            string txt = "GS-";
            switch (Chip.APP_Gesture_DD_Setup.Raw_Data_State)
            {
                case sRawDataStates.Idle: txt += "Idle"; break;
                case sRawDataStates.tEntry: txt += "tEntry"; break;
                case sRawDataStates.Started: txt += "Started"; break;
                case sRawDataStates.tEnded: txt += "tEnded"; break;
                default: txt = txt ?? "";  break;
            }
            return txt + " ";
        }

        public string Get_Gesture_State_Text(sRawData RawData)
        {
            string txt = "GSRD-";
            switch (RawData.State)
            {
                case sRawDataStates.Idle: txt += "Idle"; break;
                case sRawDataStates.tEntry: txt += "tEntry"; break;
                case sRawDataStates.Started: txt += "Started"; break;
                case sRawDataStates.tEnded: txt += "tEnded"; break;
                default: txt = txt ?? ""; break;
            }
            // The text is prefix and state name, then the sample count and the millisecond part of
            // the timestamp, e.g. GSRD-Started 12 345.
            return txt + " " + RawData.Count + " " + RawData.Time.Millisecond;
        }

        /// <summary>
        /// Receives every raw gesture stage; the visible and hidden state routines invoke it
        /// directly, so Set_Raw_Gesture_Callback has to run before gesture data arrives.
        /// </summary>
        public delegate void Gesture_Handler(ref s_draderex_Color_Prox_Gesture_Chip Chip, sRawData RawData);
        private Gesture_Handler Do_Raw_Gesture_Data;

        public delegate void Gesture_Debug_Handler(string txt);
        private Gesture_Debug_Handler Print_Debug_Port;

        /// <summary>
        /// Persists between samples: Count resets to 0 at entry and grows with each Started report.
        /// </summary>
        public sRawData mRawData;

        public void Set_Raw_Gesture_Callback(Gesture_Handler callback)
        {
            Do_Raw_Gesture_Data = callback;
        }

        public void Set_Gesture_Debug_Callback(Gesture_Debug_Handler callback)
        {
            Print_Debug_Port = callback;
        }

        public void Process_RGBC_Prox_Gesture_Raw_Data1(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte[] data)
        {
            // Packet layout: byte 0 is the length, byte 1 the packet type and byte 2 a status byte
            // whose flags are split out below; the payload starts at byte 3. Type 5 carries color,
            // 4 prox, 1 gesture, and 16 ends a HUB calibration.
            byte Length = data[0];
            byte Reg_F7 = data[1];
            byte Reg_F6 = data[2];
            // The status byte is stored before any branch, so it is kept even for packets dropped
            // later.
            Chip.Device.Status = Reg_F6;
            bool Sat_Flag = (Reg_F6 & 0x80) == 0x80 ? true : false;
            bool Prox_Flag = (Reg_F6 & 0x40) == 0x40 ? true : false;
            bool Color_Flag = (Reg_F6 & 0x20) == 0x20 ? true : false;
            bool Gesture_Flag = (Reg_F6 & 0x10) == 0x10 ? true : false;
            bool APROXINT_Flag = (Reg_F6 & 0x8) == 0x8 ? true : false;
            bool GFOV_Flag = (Reg_F6 & 0x4) == 0x4 ? true : false;
            byte Reg_FE = 0;
            iColor4 RGBC;
            byte Prox;
            int NumGD;

            // Recalibration requests are served first, on any packet type. The else pairs with the
            // inner if, so with auto cal on the HUB routine runs when HUB_Offset_Reg_Cal_Enable is
            // set and the PC state machine runs otherwise; with auto cal off nothing starts and
            // the flags stay set.
            if (Chip.APP_Gesture_DD_Setup.Recal_GOffset_Register || Chip.APP_Gesture_DD_Setup.Recal_POffset_Register)
            {
                if (Chip.APP_Gesture_DD_Setup.GestureAutoCal)
                    if (Chip.APP_Gesture_DD_Setup.HUB_Offset_Reg_Cal_Enable)
                        Execute_HUB_Offset_Reg_Cal(ref Chip);
                    else Execute_PC_Offset_Reg_Cal(ref Chip);
            }

            // A type 16 packet ends the HUB wait: offsets are read back and logged and the wait
            // flag clears, after which no type branch below matches 16.
            if (Reg_F7 == 16)
            {
                TimeSpan Hub_Cal_Time = DateTime.Now - HUB_Cal_Start;
                Print_Startup_Activity(ref Chip, "TimpSpan = " + Hub_Cal_Time.TotalMilliseconds.ToString());
                this.APP_DEV_UpdateDeviceOffset(ref Chip);
                Print_Startup_Activity(ref Chip, Get_Offset_Text(Chip));
                Print_Startup_Activity(ref Chip, "HUB Wait Count = " + Wait_HUB_Count);
                Print_Startup_Activity(ref Chip, "HUB Offset Cal - Success! ");
                Wait_HUB_Offset = false;
            }

            // While waiting, every other packet is counted and dropped; after more than 200 of
            // them the calibration is stopped by writing 0 with the targets, and normal processing
            // resumes with the next packet.
            if (Wait_HUB_Offset) // Ready to accept HUB FIFO data
            {
                Wait_HUB_Count++;
                // Make sure cal is done
                bool ret = Get_HUB_Offset_Reg_Cal_State(ref Reg_FE);
                Print_Startup_Activity(ref Chip, "HUB Offset Cal State = " + Reg_FE.ToString() + " " + Reg_F7.ToString());
                if (Wait_HUB_Count > 200)
                {
                    Set_HUB_Offset_Reg_Cal(0, Chip.APP_Gesture_DD_Setup.Hi_Target, Chip.APP_Gesture_DD_Setup.Lo_Target);
                    this.APP_DEV_UpdateDeviceOffset(ref Chip);
                    Print_Startup_Activity(ref Chip, Get_Offset_Text(Chip));
                    Print_Startup_Activity(ref Chip, "HUB Offset Cal - Failed! Wait_HUB_Count ");
                    Wait_HUB_Count = 0;
                    Wait_HUB_Offset = false;
                }
                return;
            }

            if (Reg_F7 == 5)
            {
                // Color data:  RGBC
                Reg_FE = (byte) (data[11]  & 0x11);
                // Color words start at byte 3, so bytes 3 to 10 hold clear, red, green and blue.
                RGBC = Get_Color_Data(3, data);
                Process_RGBC_Data(ref Chip, Sat_Flag, RGBC);
                return;
            }

            if (Reg_F7 == 4)
            {
                // Prox data: P
                byte P = data[3];
                // Prox is the single byte at index 3; averaging may replace it before processing.
                Average_Prox_Data(ref P);
                Process_Prox_Data(ref Chip, Prox_Flag, P);
                return;
            }

            if (Reg_F7 == 1)
            {
		        // Gesture packets without the 0x04 status flag are ignored. The count of four-byte
		        // samples is (length - 10) / 4, e.g. a length of 26 gives 4 samples at offsets 3,
		        // 7, 11 and 15.
		        if(!GFOV_Flag) return;
                NumGD = (data[0] - 10) / 4; // 10 = #bytes in header + #bytes in footer
                for (int i = 0 ; i < NumGD ; i++)
                {
                    sNSEW GestureData = Get_Gesture_Data(3 + (i*4), data);
                    Average_Gesture_Data(ref GestureData);
                    Process_Gesture_Data(ref Chip, GestureData);
                }
                return;
            }
        }

//==============================================
// HUB Gesture Offset Reg Functions
//==============================================

        public void Execute_HUB_Offset_Reg_Cal(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            byte Hub_Status = 0;
            bool ret;
            int attempts = 0;

            // The recal flags are cleared so the next packet does not restart calibration, and the
            // DC_OK flags are cleared so the baselines are rebuilt once data flows again. Visible
            // mode and the wait flag are set before the HUB is asked to start, so packets arriving
            // meanwhile are held back by the wait check.
            HUB_Cal_Start = DateTime.Now;

            Chip.APP_Gesture_DD_Setup.Prox_DC_OK = false;
            Chip.APP_Gesture_DD_Setup.Gesture_DC_OK = false;
            Chip.APP_Gesture_DD_Setup.Recal_GOffset_Register = false;
            Chip.APP_Gesture_DD_Setup.Recal_POffset_Register = false;


            Set_Visible_Data_Mode(ref Chip);
            Wait_HUB_Offset = true;
            Wait_HUB_Count = 0;

            Print_Startup_Activity(ref Chip, "");
            Print_Startup_Activity(ref Chip, "Start HUB Offset Cal");
            Print_Startup_Activity(ref Chip, Get_Offset_Text(Chip));
            Print_Startup_Activity(ref Chip, "Prox = " + Chip.Device.Prox);
            Print_Startup_Activity(ref Chip, "NSEW = " + m_Util.Get_NSEW_Text(Chip.Device.NSEW));

            // A false return only logs the failure; Wait_HUB_Offset stays set, so the 200-packet
            // timeout is what ends the wait.
            ret = Set_HUB_Offset_Reg_Cal(1, Chip.APP_Gesture_DD_Setup.Hi_Target, Chip.APP_Gesture_DD_Setup.Lo_Target);
            if (!ret) Print_Startup_Activity(ref Chip, "Set_Offset_Reg_Cal - Failed");
        }

        public string Get_Offset_Text(s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Formats the offset mirrors in Chip.Device through FlaggedByte_to_Int, e.g. NE3 SW-2
            // N5 S5 E4 W6.
            string txt = "";
            txt = "NE" + m_Util.FlaggedByte_to_Int(Chip.Device.rPOffset_NE);
            txt += " SW" + m_Util.FlaggedByte_to_Int(Chip.Device.rPOffset_SW);
            txt += " N" + m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_N);
            txt += " S" + m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_S);
            txt += " E" + m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_E);
            txt += " W" + m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_W);
            return txt;
        }

        public void Execute_PC_Offset_Reg_Cal(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Starts PC-side calibration only from OK, so a run in progress is not restarted. From
            // tStart_CalOff the next non-zero prox sample begins the NE step in
            // Cal_Offset_Register_Prox, and Cal_Offset_Register_Gesture ignores gesture samples
            // until Check_NSEW_Zero.
            if(Chip.APP_Gesture_DD_Setup.CalOffsetState == sCalOffsetStates.OK)
            {
                Chip.APP_Gesture_DD_Setup.CalOffsetState = sCalOffsetStates.tStart_CalOff;
                Print_Startup_Activity(ref Chip, "CalOffsetState = tStart_CalOff");
                Print_Startup_Activity(ref Chip, m_Util.Get_NSEW_Text(Chip.Device.NSEW));
                Print_Startup_Activity(ref Chip, "Prox=" + Chip.Device.Prox);

                Chip.APP_Gesture_DD_Setup.Recal_GOffset_Register = false;
                Chip.APP_Gesture_DD_Setup.Recal_POffset_Register = false;
                Chip.APP_Gesture_DD_Setup.Prox_DC_OK = false;
                Chip.APP_Gesture_DD_Setup.Gesture_DC_OK = false;

                mFilter_DC_Count = 0;
            }
        }

        public void Average_Gesture_Data(ref sNSEW NSEW)
	    {
 		    // When averaging, the stored sample is replaced by the mean of all four slots or of
 		    // this slot and the previous one, (IndexZ + 3) & 3, e.g. slot 3 when IndexZ is 0. With
 		    // neither flag the sample passes through unchanged but still enters the ring.
 		    DataZ[IndexZ] = NSEW;
		
		    if(Average4)
		    {
                NSEW = m_Util.Avg_NSEW_Data(DataZ[0], DataZ[1], DataZ[2], DataZ[3]);
		    }
		    else
		    if(Average2)
		    {
                NSEW = m_Util.Avg_NSEW_Data(DataZ[IndexZ], DataZ[((IndexZ + 3) & 0x03)]);
		    }
		    IndexZ = (IndexZ + 1) & 0x03;
	    }

        public void Average_Prox_Data (ref byte prox)
	    {
 		    // With Average4 the sample becomes the mean of all four slots; with Average2 the mean
 		    // of slots 0 and 1, the index cycling 0, 1. The sum is formed in int, so four bytes of
 		    // 255 give 1020 / 4 = 255. With neither flag IndexY does not move.
 		    DataY[IndexY] = prox;
		
		    if(Average4)
		    {
			    prox = (byte) ((DataY[0] + DataY[1] + DataY[2] + DataY[3] ) / 4);
                IndexY = (IndexY + 1) & 0x03;
		    }
		    else
		    if(Average2)
		    {
			    prox = (byte) ((DataY[0] + DataY[1]) / 2);
                IndexY = (IndexY + 1) & 0x01;
		    }
	    }

        void Process_RGBC_Data(ref s_draderex_Color_Prox_Gesture_Chip Chip, bool saturated, iColor4 color)
        {
            // Stores the raw color, updates the speed-16 running filter kept in ColorFilter16, and
            // then runs the color pipeline on the raw counts.
            Chip.Device.Color = color;
            Chip.Device.ColorFilter = FilterColor16(color, ref Chip.Device.ColorFilter16);
            APP_DEV_Process_Color(ref Chip);
        }

        public iColor4 FilterColor16(iColor4 new_data, ref iColor4 filtered_data16)
        {
            iColor4 fdata;
            // Each channel goes through the uint Filter with speed 16, so ColorFilter16 holds
            // about 16 times the smoothed counts.
            fdata.Clear = Filter(16, new_data.Clear, ref filtered_data16.Clear);
            fdata.Red = Filter(16, new_data.Red, ref filtered_data16.Red);
            fdata.Green = Filter(16, new_data.Green, ref filtered_data16.Green);
            fdata.Blue = Filter(16, new_data.Blue, ref filtered_data16.Blue);
            return fdata;
        }

        public iColor4 Get_Color_Data(int idx, byte[] data)
        {
            iColor4 RGBC;
            RGBC.Red = 0;
            RGBC.Green = 0;
            RGBC.Blue = 0;
            RGBC.Clear = 0;
            // Returns all zeros unless eight bytes fit from idx. Each channel is little-endian,
            // low byte first: bytes 0x34, 0x12 give 0x1234; C# evaluates the idx++ operands left
            // to right, which fixes that order.
            if (idx + 7 >= data.Length) return RGBC;
		    RGBC.Clear = (ushort) ((data[idx++])+(data[idx++]<<8));
            RGBC.Red = (ushort)((data[idx++])+(data[idx++]<<8));
            RGBC.Green = (ushort)((data[idx++])+(data[idx++]<<8));
            RGBC.Blue = (ushort)((data[idx++])+(data[idx++]<<8));
            return RGBC;
        }

        public sNSEW Get_Gesture_Data (int index, byte[] data)
	    {
            sNSEW NSEW;
            NSEW.North = 0;
            NSEW.South = 0;
            NSEW.East = 0;
            NSEW.West = 0;
            // Byte order in the packet is north, south, west, east; a buffer too short for four
            // bytes gives all zeros.
            if (index + 3 >= data.Length) return NSEW;

		    NSEW.North = (byte) data[index+0];
            NSEW.South = (byte) data[index+1];
            NSEW.West = (byte) data[index+2];
            NSEW.East = (byte) data[index+3];
            return NSEW;
	    }

        //====================================================
        // Prox Offset Register Calibration
        //====================================================


        public void Cal_Offset_Register_Prox(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte prox)
        {
            // Without auto cal the state is forced to OK, so processing goes straight to the DC
            // baselines.
            if(!Chip.APP_Gesture_DD_Setup.GestureAutoCal)
            {
                Chip.APP_Gesture_DD_Setup.CalOffsetState = sCalOffsetStates.OK;
                return;
            }

            if(Chip.APP_Gesture_DD_Setup.CalOffsetState == sCalOffsetStates.tStart_CalOff)
            {
                // First step: visible mode and a diode mask with S and W set, then the state moves
                // to Check_Prox_NE with counters cleared.
                Set_Visible_Data_Mode(ref Chip);
                Print_Startup_Activity(ref Chip, "CalGestureState=Check_Prox_NE");
                HAL_Dev_Set_Prox_rDiode_Mask_NSWE(ref Chip.Device, (byte) (PMSK_S | PMSK_W));
                mCal_Counts = 0;
                Chip.APP_Gesture_DD_Setup.CalOffsetState = sCalOffsetStates.Check_Prox_NE;
                mSkip_Count = 0;
                return;
            }

            if(Chip.APP_Gesture_DD_Setup.CalOffsetState == sCalOffsetStates.Check_Prox_NE)
            {
                // Post-increment: values 0 to 31 return, so the 33rd sample after a reset is the
                // first one judged.
                if (mSkip_Count++ < Max_Skip_Count)
                    return;

                // Targets are halved for prox: with Lo_Target 6 and Hi_Target 10, a prox under 3
                // lowers the NE offset and over 5 raises it, each step followed by 32 skipped
                // samples. Inside the window, or when the offset sits at -127 or 127, the SW step
                // begins with N and E masked.
                if(prox < (Chip.APP_Gesture_DD_Setup.Lo_Target/2))
                {
                    if(Dec_Zero_Prox_OffsetNE_Register(ref Chip))
                    {
                        mSkip_Count = 0;
                        return;
                    }
                }
                else
                if(prox > (Chip.APP_Gesture_DD_Setup.Hi_Target/2))
                {
                    if(Inc_Zero_Prox_OffsetNE_Register(ref Chip))
                    {
                        mSkip_Count = 0;
                        return;
                    }
                }

                Print_Startup_Activity(ref Chip, "CalGestureState=Check_Prox_SW");
                Chip.APP_Gesture_DD_Setup.CalOffsetState = sCalOffsetStates.Check_Prox_SW;
                HAL_Dev_Set_Prox_rDiode_Mask_NSWE(ref Chip.Device, (byte) (PMSK_N | PMSK_E));
                mSkip_Count = 0;
                return;
            }

            if(Chip.APP_Gesture_DD_Setup.CalOffsetState == sCalOffsetStates.Check_Prox_SW)
            {
                if (mSkip_Count++ < Max_Skip_Count)
                    return;

                // The SW test uses <= on the low side, so a prox of 3 lowers the SW offset here
                // though it did not lower NE above. When neither step applies, the mask is cleared
                // and gesture calibration begins.
                if(prox <= (Chip.APP_Gesture_DD_Setup.Lo_Target/2))
                {
                    if(Dec_Zero_Prox_OffsetSW_Register(ref Chip))
                    {
                        mSkip_Count = 0;
                        return;
                    }
                }
                if(prox > (Chip.APP_Gesture_DD_Setup.Hi_Target/2))
                {
                    if(Inc_Zero_Prox_OffsetSW_Register(ref Chip))
                    {
                        mSkip_Count = 0;
                        return;
                    }
                }
                HAL_Dev_Set_Prox_rDiode_Mask_NSWE(ref Chip.Device, 0);
                Print_Startup_Activity(ref Chip, "CalGestureState=Check_NSEW_Zero");
                Chip.APP_Gesture_DD_Setup.CalOffsetState = sCalOffsetStates.Check_NSEW_Zero;
                mCal_Counts = 0;
                mSkip_Count = 0;
            }
        }

        public bool Dec_Zero_Prox_OffsetNE_Register (ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Reads the offset through FlaggedByte_to_Int and writes it back one step lower; at
            // -127 nothing is written and false tells the caller to move on. The three methods
            // below follow the same pattern with +1 and 127 or with the SW register.
            int ret = m_Util.FlaggedByte_to_Int(Chip.Device.rPOffset_NE);
            if(ret == -127)
            {
                Print_Startup_Activity(ref Chip, "Prox OffsetNE = -127");
                return false;
            }
            else
            {
                ret = ret - 1;
                Set_POffset_RegisterNE(ref Chip, ret);
                Print_Startup_Activity(ref Chip, "Decrementing POffsetNE " + ret);
                return true;
            }
        }

        public bool Inc_Zero_Prox_OffsetNE_Register (ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            int ret = m_Util.FlaggedByte_to_Int(Chip.Device.rPOffset_NE);
            if(ret == 127)
            {
                Print_Startup_Activity(ref Chip, "Prox OffsetNE = 127");
                return false;
            }
            else
            {
                ret = ret + 1;
                Set_POffset_RegisterNE(ref Chip, ret);
                Print_Startup_Activity(ref Chip, "Incrementing POffsetNE " + ret);
                return true;
            }
        }

        public bool Dec_Zero_Prox_OffsetSW_Register (ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            int ret = m_Util.FlaggedByte_to_Int(Chip.Device.rPOffset_SW);
            if(ret == -127)
            {
                Print_Startup_Activity(ref Chip, "Prox OffsetSW = -127");
                return false;
            }
            else
            {
                ret = ret - 1;
                Set_POffset_RegisterSW(ref Chip, ret);
                Print_Startup_Activity(ref Chip, "Decrementing POffsetSW " + ret);
                return true;
            }
        }
        public bool Inc_Zero_Prox_OffsetSW_Register (ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            int ret = m_Util.FlaggedByte_to_Int(Chip.Device.rPOffset_SW);
            if(ret == 127)
            {
                Print_Startup_Activity(ref Chip, "Prox OffsetSW = 127");
                return false;
            }
            else
            {
                ret = ret + 1;
                Set_POffset_RegisterSW(ref Chip, ret);
                Print_Startup_Activity(ref Chip, "Incrementing POffsetSW " + ret);
                return true;
            }
        }
        public void Cal_Exit(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Cancels any pending recalibration and returns the state machine to OK in one step.
            Chip.APP_Gesture_DD_Setup.Recal_POffset_Register = false;
            Chip.APP_Gesture_DD_Setup.Recal_GOffset_Register = false;
            Chip.APP_Gesture_DD_Setup.CalOffsetState = sCalOffsetStates.OK;
        }

//====================================================
// Gesture Offset Register Calibration
//====================================================

        public void Cal_Offset_Register_Gesture(ref s_draderex_Color_Prox_Gesture_Chip Chip, sNSEW NSEW)
        {
            if(!Chip.APP_Gesture_DD_Setup.GestureAutoCal)
            {
                // Without auto cal, only the gesture recal flag and the state are reset;
                // Recal_POffset_Register keeps its value.
                Chip.APP_Gesture_DD_Setup.Recal_GOffset_Register = false;
                Chip.APP_Gesture_DD_Setup.CalOffsetState = sCalOffsetStates.OK;
                Print_Startup_Activity(ref Chip, "GProx Started - No AutoCal");
                return;
            }

            // After the same 32-sample skip, the weakest channel is checked against Lo_Target
            // first, and only when no channel is low are channels above Hi_Target handled. Example
            // with targets 6 and 10 and NSEW (4, 8, 12, 7): north's offset goes down now and
            // east's goes up on a later round. When nothing changed, calibration ends in OK.
            if(Chip.APP_Gesture_DD_Setup.CalOffsetState == sCalOffsetStates.Check_NSEW_Zero)
            {
                if (mSkip_Count++ < Max_Skip_Count)
                    return;

                int low = m_Util.Get_NSEW_Min(NSEW);
                int high = m_Util.Get_NSEW_Max(NSEW);

                if(low < Chip.APP_Gesture_DD_Setup.Lo_Target)
                {
                    Print_Startup_Activity(ref Chip, "Low " + m_Util.Get_NSEW_Text(Chip.Device.NSEW));
                    if(Dec_Zero_GOffset_Register(ref Chip, NSEW))
                    {
                        mSkip_Count = 0;
                        return;
                    }
                }
                else
                if(high > Chip.APP_Gesture_DD_Setup.Hi_Target)
                {
                    Print_Startup_Activity(ref Chip, "Hi " + m_Util.Get_NSEW_Text(Chip.Device.NSEW));
                    if(Inc_Zero_GOffset_Register(ref Chip, NSEW))
                    {
                        mSkip_Count = 0;
                        return;
                    }
                }
                mCal_Counts = 0;
                mSkip_Count = 0;
                Print_Startup_Activity(ref Chip, "CalGestureState=OK");
                Chip.APP_Gesture_DD_Setup.CalOffsetState = sCalOffsetStates.OK;
            }
        }

        public bool Dec_Zero_GOffset_Register(ref s_draderex_Color_Prox_Gesture_Chip Chip, sNSEW NSEW)
        {  
            // Each channel below Lo_Target gets its own one-step decrease unless it already sits
            // at -127; the result is true if any channel changed, which keeps the caller
            // calibrating.
            bool flag = false;
            int ret = 0;

            if(NSEW.North < Chip.APP_Gesture_DD_Setup.Lo_Target)
            {
                ret = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_N);
                if(ret != -127)
                {
                    ret = ret - 1;
                    Set_GOffset_Register_North(ref Chip, ret);
                    Print_Startup_Activity(ref Chip, "Decrementing GOffset North " + ret);
                    flag = true;
                }
                else Print_Startup_Activity(ref Chip, "GOffset North = -127");
            }
            if(NSEW.South < Chip.APP_Gesture_DD_Setup.Lo_Target)
            {
                ret = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_S);
                if(ret != -127)
                {
                    ret = ret - 1;
                    Set_GOffset_Register_South(ref Chip, ret);
                    Print_Startup_Activity(ref Chip, "Decrementing GOffset South " + ret);
                    flag = true;
                } 
                else Print_Startup_Activity(ref Chip, "GOffset South = -127");
            }
            if(NSEW.East < Chip.APP_Gesture_DD_Setup.Lo_Target)
            {
                ret = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_E);
                if(ret != -127)
                {
                    ret = ret - 1;
                    Set_GOffset_Register_East(ref Chip, ret);
                    Print_Startup_Activity(ref Chip, "Decrementing GOffset East " + ret);
                    flag = true;
                }
                else Print_Startup_Activity(ref Chip, "GOffset East = -127");
            }
            if(NSEW.West < Chip.APP_Gesture_DD_Setup.Lo_Target)
            {
                ret = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_W);
                if(ret != -127)
                {
                    ret = ret - 1;
                    Set_GOffset_Register_West(ref Chip, ret);
                    Print_Startup_Activity(ref Chip, "Decrementing GOffset West " + ret);
                    flag = true;
                }
                else Print_Startup_Activity(ref Chip, "GOffset West = -127");
            }

            Low_GCount_Delay = 0;
            return flag;
        }

        public bool Inc_Zero_GOffset_Register(ref s_draderex_Color_Prox_Gesture_Chip Chip, sNSEW NSEW)
        {   
            // Mirror of the decrease for channels above Hi_Target, stopping at 127.
            bool flag = false;
            int ret = 0;

            if(NSEW.North > Chip.APP_Gesture_DD_Setup.Hi_Target)
            {
                ret = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_N);
                if(ret != 127)
                {
                    ret = ret + 1;
                    Set_GOffset_Register_North(ref Chip, ret);
                    Print_Startup_Activity(ref Chip, "Incrementing GOffset North " + ret);
                    flag = true;
                }
                else Print_Startup_Activity(ref Chip, "GOffset North = 127");
            }
            if(NSEW.South > Chip.APP_Gesture_DD_Setup.Hi_Target)
            {
                ret = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_S);
                if(ret != 127)
                {
                    ret = ret + 1;
                    Set_GOffset_Register_South(ref Chip, ret);
                    Print_Startup_Activity(ref Chip, "Incrementing GOffset South " + ret);
                    flag = true;
                }
                else Print_Startup_Activity(ref Chip, "GOffset South = 127");
            }
            if(NSEW.East > Chip.APP_Gesture_DD_Setup.Hi_Target)
            {
                ret = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_E);
                if(ret != 127)
                {
                    ret = ret + 1;
                    Set_GOffset_Register_East(ref Chip, ret);
                    Print_Startup_Activity(ref Chip, "Incrementing GOffset East " + ret);
                    flag = true;
                }
                else Print_Startup_Activity(ref Chip, "GOffset East = 127");
            }
            if(NSEW.West > Chip.APP_Gesture_DD_Setup.Hi_Target)
            {
                ret = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_W);
                if(ret != 127)
                {
                    ret = ret + 1;
                    Set_GOffset_Register_West(ref Chip, ret);
                    Print_Startup_Activity(ref Chip, "Incrementing GOffset West " + ret);
                    flag = true;
                }
                else Print_Startup_Activity(ref Chip, "GOffset West = 127");
            }
            Low_GCount_Delay = 0;
            return flag;
        }

        public void Reset_Offset_Prox(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Seeds both prox offsets from the gain: twice xGain, doubled again when the pulse
            // length code is 3, e.g. xGain 4 with code 3 gives 16. The setters drop values outside
            // -127..127.
            int PulseLength = Chip.Device.Prox_rPulse + 1;
            byte PLEN = Chip.Device.Prox_rPLEN;
            byte xGain = Chip.Device.Prox_xGain;
            byte off = (byte) (xGain * 2);

            if(PLEN == 3) off += off;

            Set_POffset_RegisterNE(ref Chip, off);
            Set_POffset_RegisterSW(ref Chip, off);
            Print_Startup_Activity(ref Chip, "Resetting prox offset registers ");
        }

        public void Reset_Offset_Gesture(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // The gesture seed is xGain itself, doubled at pulse length code 3, e.g. 4 becomes 8,
            // and is written to all four offsets.
            int PulseLength = Chip.Device.Gesture_rPulse + 1;
            byte GPLEN = Chip.Device.Gesture_rPLEN;
            byte xGain = Chip.Device.Gesture_xGain;
            byte off = xGain;

            if(GPLEN == 3) off += off;

            Set_GOffset_Register_North(ref Chip, off);
            Set_GOffset_Register_South(ref Chip, off);
            Set_GOffset_Register_West(ref Chip, off);
            Set_GOffset_Register_East(ref Chip, off);
            Print_Startup_Activity(ref Chip, "Resetting gesture offset registers ");
        }

        public bool Check_Zero_GCounts_Register(ref s_draderex_Color_Prox_Gesture_Chip Chip, sNSEW NSEW)
        {
 		    // Leaky detector for zero counts: each call with a channel at 0 or below adds one,
 		    // every 101 calls remove one, and the third accumulated hit returns true and resets
 		    // both counters.
 		    if(!Chip.APP_Gesture_DD_Setup.GestureAutoCal) return false;
            mCheck_Zero_GCounts++;
            int low = m_Util.Get_NSEW_Min(NSEW);

		    if(low <= 0) mZero_GCounts++;

		    if(mCheck_Zero_GCounts > 100)
            {
                mCheck_Zero_GCounts = 0;
                if(mZero_GCounts > 0) mZero_GCounts--;
		    }

		    if(mZero_GCounts > 2)
		    {
			    mZero_GCounts = 0;
			    mCheck_Zero_GCounts = 0;
 			    return true;
		    }
		    return false;
	    }

	    public void Init_Prox_DC_Values(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte prox)
	    {
            // Seeds the stdev and baseline filters from the first valid prox, then derives
            // thresholds. With the defaults from Init_Common_DD_Parameters, Stdev_Filter100 is
            // 20000 and NumStdevs10 30, giving a delta of 6000 that Set_Thresholds clamps to 100;
            // a prox of 12 then gives baseline 120, entry 22 and exit 17 at Exit_Factor10 5.
            Init_Stdev_Filters(ref Chip, prox);
            Init_Thresh_Filters(ref Chip, prox);
            int deltaHi10 = (Chip.APP_Gesture_DD_Setup.Stdev_Filter100 * Chip.APP_Gesture_DD_Setup.NumStdevs10) / 100;
            int Baseline10 = prox * 10;
            Set_Thresholds(ref Chip, Baseline10, deltaHi10);
		    Chip.APP_Gesture_DD_Setup.Prox_DC_OK = true;
	    }

        void Process_Prox_Data(ref s_draderex_Color_Prox_Gesture_Chip Chip, bool saturated, byte prox)
        {
            Chip.Device.Prox = prox;

            if(prox == 0)
            {
                Print_Startup_Activity(ref Chip, "Prox == 0 " + Chip.Device.Prox + " " + Successive_Prox_Zero);
                // Post-increment: the seventh zero in a row is the first to request a gesture
                // offset recalibration, and each further zero requests it again; any non-zero
                // sample resets the run.
                if (Successive_Prox_Zero++ > 5)
                {
                    // P is new but reads zero, so force a recal
                    Chip.APP_Gesture_DD_Setup.Recal_GOffset_Register = true;
                }
            }
            else
            {
                Successive_Prox_Zero = 0;
                // A non-zero sample goes to one stage in order: offset calibration, then baseline
                // seeding, then threshold tracking, the last only in RGB_Prox_Gesture mode.
                if (Chip.APP_Gesture_DD_Setup.CalOffsetState != sCalOffsetStates.OK)
                {
                    Cal_Offset_Register_Prox(ref Chip, prox);
                }
                else
                if (!Chip.APP_Gesture_DD_Setup.Prox_DC_OK)
                {
                    Init_Prox_DC_Values(ref Chip, prox);
                }
                else
                if (Chip.APP_Setup.Dev_Mode == sMode.RGB_Prox_Gesture)
                    Process_Prox_Threshold_States(ref Chip, prox);
            }
        }

        void Process_Gesture_Data(ref s_draderex_Color_Prox_Gesture_Chip Chip, sNSEW NSEW)
        {
            // Gesture samples pass through the same three stages; GProx is the strongest channel
            // of the sample.
            Chip.Device.NSEW = NSEW;
            // GProx needs to be filtered before controlling thresholds
            Chip.Device.GProx = m_Util.Max_NSEW_Data(NSEW);

            if (Chip.APP_Gesture_DD_Setup.CalOffsetState != sCalOffsetStates.OK)
            {
                Cal_Offset_Register_Gesture(ref Chip, NSEW);
            }
            else
            if (!Chip.APP_Gesture_DD_Setup.Gesture_DC_OK)
            {
                Init_NSEW_DC_Values(ref Chip, NSEW);
            }
            else
            if (Chip.APP_Gesture_DD_Setup.Hidden_Data) Process_Hidden_Gesture(ref Chip, NSEW);
            else Process_Visible_Gesture(ref Chip, NSEW);
        }

        public void Process_Visible_Gesture(ref s_draderex_Color_Prox_Gesture_Chip Chip, sNSEW NSEW)
        {
            // process current state of Prox signal, looking at transition of threshold
            Process_Visible_Gesture_States(ref Chip);
            // If turned on, print out to console each state of RawDataState
            Print_Raw_Gesture_State(Chip, mRawData);

            // Check if Do Hidden Data button has been check in Form
            if (Chip.APP_Gesture_DD_Setup.Hidden_Data_Enable)
            // Check if DC drift has been low for some number of samples
                if(mFilter_DC_Count > 100)
                {
                    // More than 100 idle samples, counted in Filter_NSEW_DCOffset_From_Background,
                    // must have refined the DC offsets before hidden mode is entered.
                    Print_Startup_Activity(ref Chip, "mFilter_DC_Count > 100");
                    Set_Hidden_Data_Mode(ref Chip);
                }
        }

        public void Process_Hidden_Gesture(ref s_draderex_Color_Prox_Gesture_Chip Chip, sNSEW NSEW)
        {
            Process_Hidden_Gesture_States(ref Chip);
            Print_Raw_Gesture_State(Chip, mRawData);
        }

        public void Set_Hidden_Data_Mode(ref s_draderex_Color_Prox_Gesture_Chip Chip)
	    {
            // The exit threshold is the largest DC offset plus 5, e.g. offsets (3, 7, 5, 4) give
            // 12, and entry uses the current prox entry threshold. Exit mask 0 and Hidden_Data
            // true switch Process_Gesture_Data to the hidden path, and the idle counter restarts.
            Chip.APP_Gesture_DD_Setup.Gesture_Exit_Threshold = (byte) (m_Util.Max_NSEW_Data(Chip.APP_Gesture_DD_Setup.NSEW_Offset) + 5);
            Print_Startup_Activity(ref Chip, "Setting GPEXTH = " + Chip.APP_Gesture_DD_Setup.Gesture_Exit_Threshold);
            byte x = Chip.APP_Gesture_DD_Setup.Prox_Entry_Threshold;
            HAL_Dev_Set_GPENTH(ref Chip.Device, x);
            HAL_Dev_Set_GEXTH(ref Chip.Device, Chip.APP_Gesture_DD_Setup.Gesture_Exit_Threshold);
            HAL_Dev_Set_Gesture_Exit_Mask (ref Chip.Device, 0); // Hidden data should exit with one
                                                                            // direction below threshold
            Chip.APP_Gesture_DD_Setup.Hidden_Data = true;
            mFilter_DC_Count = 0;
            Print_Startup_Activity(ref Chip, "Setting Hidden Data Mode");
	    }

        public void Set_Visible_Data_Mode(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
 		    // Restores the register values written at init and clears the idle counter, so hidden
 		    // mode needs another 100 idle samples.
 		    HAL_Dev_Set_GPENTH(ref Chip.Device, 0);
 		    HAL_Dev_Set_GEXTH(ref Chip.Device, 255);
 		    HAL_Dev_Set_Gesture_Exit_Mask(ref Chip.Device, 0xf); // all four directions
            Chip.APP_Gesture_DD_Setup.Hidden_Data = false;
            mFilter_DC_Count = 0;
            Print_Startup_Activity(ref Chip, "Setting Visible Data Mode");
        }

        public void Init_NSEW_DC_Values (ref s_draderex_Color_Prox_Gesture_Chip Chip, sNSEW NSEW)
        {
            // Seeds the NSEW DC filters from the first gesture sample after calibration.
            Init_NSEW_DCOffset_Filters(ref Chip, NSEW);
            Chip.APP_Gesture_DD_Setup.Gesture_DC_OK = true;
        }

//==============================================
// Gesture Processing Routines
//==============================================

        // Prox Thresholds to control interrupts
        public void Process_Prox_Threshold_States(ref s_draderex_Color_Prox_Gesture_Chip Chip, int prox)
        {
            // In hidden mode a prox sample only ends a started gesture. In visible mode prox
            // drives entry and exit, and the baseline filters learn only from samples taken while
            // Idle, so samples during a gesture do not feed the baseline.
            if (Chip.APP_Gesture_DD_Setup.Hidden_Data)
            {
                Prox_Hidden_Threshold_States(ref Chip, prox);
                return;
            }

            // Prox Interrupts controlled by Gesture processing
            Prox_Visible_Threshold_States(ref Chip, prox);


            // Filter DC values
            if(Chip.APP_Gesture_DD_Setup.Raw_Data_State == sRawDataStates.Idle)
                Filter_Thresh_From_Prox(ref Chip, prox);
        }

        public void Prox_Visible_Threshold_States(ref s_draderex_Color_Prox_Gesture_Chip Chip, int prox)
        {
            // Prox sets only the transition states: Idle moves to tEntry above the entry threshold
            // and Started to tEnded below the exit threshold, and the next gesture sample acts on
            // them in Process_Visible_Gesture_States. mTransition_State_Count counts samples spent
            // in tEntry or tEnded and resets after passing 10.
            if(Chip.APP_Gesture_DD_Setup.Raw_Data_State == sRawDataStates.Started)
            {
                if(Check_Gesture_Exit_Level(ref Chip, prox))
                {
                    Chip.APP_Gesture_DD_Setup.Raw_Data_State = sRawDataStates.tEnded;
                }
                else mTransition_State_Count = 0;
            }
            else
            if(Chip.APP_Gesture_DD_Setup.Raw_Data_State == sRawDataStates.Idle)
            {
                if(Check_Gesture_Entry_Level(ref Chip, prox))
                {
                    Chip.APP_Gesture_DD_Setup.Raw_Data_State = sRawDataStates.tEntry;
                }
                else mTransition_State_Count = 0;
            }
            else
            {
                if(mTransition_State_Count++ > 10)
                {
                    mTransition_State_Count = 0;
                }
            }
        }

        public void Process_Visible_Gesture_States(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Visible-mode cycle: tEntry reports with Count 0 and moves to Started, Started
            // reports with Count increased, tEnded reports and returns to Idle, and Idle only
            // updates the DC offsets. Each report copies the latest NSEW and the current time into
            // mRawData before the callback.
            switch(Chip.APP_Gesture_DD_Setup.Raw_Data_State)
            {
                case sRawDataStates.tEntry:
                    mRawData.State = sRawDataStates.tEntry;
                    mRawData.Count = 0;
                    mRawData.NSEW = Chip.Device.NSEW;
                    mRawData.Time = DateTime.Now;
                    Do_Raw_Gesture_Data(ref Chip, mRawData);
                    Chip.APP_Gesture_DD_Setup.Raw_Data_State = sRawDataStates.Started;
                    break;
                case sRawDataStates.Started:
                    {
                        mRawData.State = sRawDataStates.Started;
                        mRawData.NSEW = Chip.Device.NSEW;
                        mRawData.Time = DateTime.Now;
                        mRawData.Count++;
                        Do_Raw_Gesture_Data(ref Chip, mRawData);
                    }
                    break;
                case sRawDataStates.tEnded:
                    {
                        mRawData.State = sRawDataStates.tEnded;
                        mRawData.Time = DateTime.Now;
                        mRawData.NSEW = Chip.Device.NSEW;
                        Do_Raw_Gesture_Data(ref Chip, mRawData);
                        Chip.APP_Gesture_DD_Setup.Raw_Data_State = sRawDataStates.Idle;
                    }
                    break;

                case sRawDataStates.Idle:
                    Filter_NSEW_DCOffset_From_Background (ref Chip);
                    break;
            }
        }

        public void Prox_Hidden_Threshold_States(ref s_draderex_Color_Prox_Gesture_Chip Chip, int prox)
        {
            // Hidden mode has no exit test: the first prox sample while Started closes the gesture
            // with a tEnded report and returns to Idle.
            if(Chip.APP_Gesture_DD_Setup.Raw_Data_State == sRawDataStates.Started)
            {
                // Gestures with zero counts have invalid end times
                // Use Prox to determine end time
                mRawData.NSEW = Chip.Device.NSEW;
                mRawData.Time = DateTime.Now;
                mRawData.State = sRawDataStates.tEnded;
                Do_Raw_Gesture_Data(ref Chip, mRawData);
                Chip.APP_Gesture_DD_Setup.Raw_Data_State = sRawDataStates.Idle;
            }
        }

        public void Process_Hidden_Gesture_States(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // In hidden mode gesture data starts a gesture: the first sample while Idle reports
            // tEntry and moves to Started, and later ones report Started with a rising Count;
            // other states pass through the switch unchanged.
            switch (Chip.APP_Gesture_DD_Setup.Raw_Data_State)
            {
                case sRawDataStates.Idle:
                    mRawData.Count = 0;
                    mRawData.NSEW = Chip.Device.NSEW;
                    mRawData.Time = DateTime.Now;
                    mRawData.State = sRawDataStates.tEntry;
                    Do_Raw_Gesture_Data(ref Chip, mRawData);
                    Chip.APP_Gesture_DD_Setup.Raw_Data_State = sRawDataStates.Started;
                    break;

                case sRawDataStates.Started:
                    mRawData.NSEW = Chip.Device.NSEW;
                    mRawData.State = sRawDataStates.Started;
                    mRawData.Time = DateTime.Now;
                    mRawData.Count++;
                    Do_Raw_Gesture_Data(ref Chip, mRawData);
                    break;
            }
        }

        public bool Check_Gesture_Entry_Level(ref s_draderex_Color_Prox_Gesture_Chip Chip, int prox)
        {
            // Strict comparisons: with entry 22 a prox of 22 does not start a gesture and 23 does;
            // with exit 17 a prox of 17 does not end one.
            return prox > Chip.APP_Gesture_DD_Setup.Prox_Entry_Threshold;
        }

        public bool Check_Gesture_Exit_Level(ref s_draderex_Color_Prox_Gesture_Chip Chip, int prox)
        {
            return prox < Chip.APP_Gesture_DD_Setup.Prox_Exit_Threshold;
        }
        
        public void Set_Thresholds(ref s_draderex_Color_Prox_Gesture_Chip Chip, int avg10, int delta10)
        {
            // Works in tenths: the baseline is capped at 640 and the delta kept within 10..100,
            // then both thresholds round to whole counts, so entry is at most 74. Example with
            // avg10 240, delta10 60 and Exit_Factor10 5: entry (240 + 60 + 5) / 10 = 30, exit (240
            // + 30 + 5) / 10 = 27, where 30 is (60 * 5 + 5) / 10.
            if (avg10 > 640) avg10 = 640;
            if (delta10 < 10) delta10 = 10;
            else if (delta10 > 100) delta10 = 100;

            Chip.APP_Gesture_DD_Setup.Prox_Baseline10 = avg10;
            Chip.APP_Gesture_DD_Setup.Prox_Baseline_to_Threshold10 = delta10;

            Chip.APP_Gesture_DD_Setup.Prox_Entry_Threshold = (byte)((avg10 + delta10 + 5) / 10);

            Chip.APP_Gesture_DD_Setup.Prox_Exit_Threshold =
                (byte) (((avg10 + ((delta10 * Chip.APP_Gesture_DD_Setup.Exit_Factor10 + 5) / 10) + 5) / 10));
        }

//==============================================
// Threshold Filter Routines
//==============================================

        public void Init_Stdev_Filters(ref s_draderex_Color_Prox_Gesture_Chip Chip, int baseline)
        {
            // Default100 is scaled by 1000 for the speed-10 state and by 100 for the output,
            // keeping Stdev_Filter100_10 at ten times Stdev_Filter100; with the default 200 they
            // start at 200000 and 20000.
            Chip.APP_Gesture_DD_Setup.Stdev_Filter100_10 = Chip.APP_Gesture_DD_Setup.Stdev_Default100 * 1000;
            Chip.APP_Gesture_DD_Setup.Stdev_Filter100 = Chip.APP_Gesture_DD_Setup.Stdev_Default100 * 100;
            m_Util.Reset_Stdev(baseline);
        }

        public void Init_Thresh_Filters(ref s_draderex_Color_Prox_Gesture_Chip Chip, int baseline)
        {
            // Each state value is the baseline times its filter speed, matching what Filter keeps
            // at steady state; baseline 24 gives 4800, 1200 and 240.
            Chip.APP_Gesture_DD_Setup.Slow_Thresh_Filter200 = baseline * 200;
            Chip.APP_Gesture_DD_Setup.Med_Thresh_Filter50 = baseline * 50;
            Chip.APP_Gesture_DD_Setup.Fast_Thresh_Filter10 = baseline * 10;

            Chip.APP_Gesture_DD_Setup.Slow_Thresh_Filter = baseline;
            Chip.APP_Gesture_DD_Setup.Med_Thresh_Filter = baseline;
            Chip.APP_Gesture_DD_Setup.Fast_Thresh_Filter = baseline;
        }

        public void Init_NSEW_DCOffset_Filters(ref s_draderex_Color_Prox_Gesture_Chip Chip, sNSEW NSEW_Off)
        {
            // Same scaling for the NSEW DC filters: the slow state is the offset times 200, the
            // fast state times 10.
            Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Slow200 = m_Util.Mpy_NSEW_Data(NSEW_Off, 200);
            Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Fast10 = m_Util.Mpy_NSEW_Data(NSEW_Off, 10);

            Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Slow = NSEW_Off;
            Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Fast = NSEW_Off;
        }

        public void Reset_Filters(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Re-seeds slow and medium from the fast filter: Fast_Thresh_Filter10 holds ten times
            // the value, so times 20 gives the 200-scaled state and times 5 the 50-scaled one.
            Chip.APP_Gesture_DD_Setup.Slow_Thresh_Filter200 = Chip.APP_Gesture_DD_Setup.Fast_Thresh_Filter10 * 20;
            Chip.APP_Gesture_DD_Setup.Med_Thresh_Filter50 =  Chip.APP_Gesture_DD_Setup.Fast_Thresh_Filter10 * 5;

            Chip.APP_Gesture_DD_Setup.Slow_Thresh_Filter = Chip.APP_Gesture_DD_Setup.Fast_Thresh_Filter;
            Chip.APP_Gesture_DD_Setup.Med_Thresh_Filter = Chip.APP_Gesture_DD_Setup.Fast_Thresh_Filter;
        }

        public void Filter_NSEW_DCOffset_From_Background (ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Each idle sample updates both DC filters and counts toward hidden mode; the offset
            // kept is the one with the smaller channel sum, e.g. fast sum 20 against slow sum 24
            // picks fast.
            if(!Chip.APP_Gesture_DD_Setup.GestureAutoCal) return;
 		    mFilter_DC_Count++;
            // Filter from DC prox values
            Slow_Filter_NSEW(ref Chip, Chip.Device.NSEW);
            Fast_Filter_NSEW(ref Chip, Chip.Device.NSEW);

            int fsum = m_Util.Sum_NSEW_Data(Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Fast);
            int ssum = m_Util.Sum_NSEW_Data(Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Slow);

            if(fsum < ssum) Chip.APP_Gesture_DD_Setup.NSEW_Offset = Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Fast;
            else Chip.APP_Gesture_DD_Setup.NSEW_Offset = Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Slow;
        }

        public int Stdev_Filter100(ref s_draderex_Color_Prox_Gesture_Chip Chip, int stdev100)
        {
            // Floors the input at 1 before the speed-10 filter.
            if(stdev100 < 1) stdev100 = 1;
            Chip.APP_Gesture_DD_Setup.Stdev_Filter100 =
                Filter(10, stdev100, ref Chip.APP_Gesture_DD_Setup.Stdev_Filter100_10);
            return Chip.APP_Gesture_DD_Setup.Stdev_Filter100;
        }

        public int Fast_Thresh_Filter(ref s_draderex_Color_Prox_Gesture_Chip Chip, int sum)
        {
            Chip.APP_Gesture_DD_Setup.Fast_Thresh_Filter =
                Filter(10, sum, ref Chip.APP_Gesture_DD_Setup.Fast_Thresh_Filter10);
            return Chip.APP_Gesture_DD_Setup.Fast_Thresh_Filter;
        }

        public int Med_Thresh_Filter(ref s_draderex_Color_Prox_Gesture_Chip Chip, int sum)
        {
            Chip.APP_Gesture_DD_Setup.Med_Thresh_Filter =
                Filter(50, sum, ref Chip.APP_Gesture_DD_Setup.Med_Thresh_Filter50);
            return Chip.APP_Gesture_DD_Setup.Med_Thresh_Filter;
        }

        public int Slow_Thresh_Filter(ref s_draderex_Color_Prox_Gesture_Chip Chip, int sum)
        {
            Chip.APP_Gesture_DD_Setup.Slow_Thresh_Filter =
                Filter(200, sum, ref Chip.APP_Gesture_DD_Setup.Slow_Thresh_Filter200);
            return Chip.APP_Gesture_DD_Setup.Slow_Thresh_Filter;
        }
    
        public sNSEW Slow_Filter_NSEW(ref s_draderex_Color_Prox_Gesture_Chip Chip, sNSEW NSEW)
        {
            Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Slow =
                Filter4(200, NSEW, ref Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Slow200);
            return Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Slow;
        }

        public sNSEW Fast_Filter_NSEW(ref s_draderex_Color_Prox_Gesture_Chip Chip, sNSEW NSEW)
        {
            Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Fast =
                Filter4(10, NSEW, ref Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Fast10);
            return Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Fast;
        }

        public sNSEW Filter4(int speed, sNSEW NSEW, ref sNSEW filter)
        {
            sNSEW NSEW_Filt;
            NSEW_Filt.North = Filter(speed, NSEW.North, ref filter.North);
            NSEW_Filt.South = Filter(speed, NSEW.South, ref filter.South);
            NSEW_Filt.East = Filter(speed, NSEW.East, ref filter.East);
            NSEW_Filt.West = Filter(speed, NSEW.West, ref filter.West);
            return NSEW_Filt;
        }

        public int Filter(int speed, int new_data, ref int filtered_dataX)
        {
            // Exponential filter whose state holds speed times the average and weights a new
            // sample by 1 / (speed + 1). Example with speed 10, state 100 (average 10) and sample
            // 21: (121 * 10 + 5) / 11 = 110 is stored and (110 + 5) / 10 = 11 is returned. With
            // state speed * v and sample v the state stays at speed * v apart from rounding.
            int speed1 = speed + 1;
            int x = filtered_dataX + new_data;
            x = (x * speed) + (speed / 2);
            x /= speed1;
            filtered_dataX = (int) x;
            x = (x + speed / 2) / speed;
            return x;
        }

        public uint Filter(uint speed, uint new_data, ref uint filtered_dataX)
        {
            // Unsigned twin used for color with the same arithmetic; (state + sample) * speed has
            // to fit in uint.
            uint speed1 = speed + 1;
            uint x = filtered_dataX + new_data;
            x = (x * speed) + (speed / 2);
            x /= speed1;
            filtered_dataX = x;
            x = (x + speed / 2) / speed;
            return x;
        }

        public void Update_Stdev_Filter(ref s_draderex_Color_Prox_Gesture_Chip Chip, int prox)
        {
            // Moving_Stdev is scaled by 100 and truncated; a zero result leaves the filter
            // untouched, so a flat stretch of samples does not pull it down.
            double stdev = m_Util.Moving_Stdev(prox);
            Print_Threshold_Filter_Activity(Chip, "Stdev " + stdev.ToString("F2") );
            int StDev100 = (int) (stdev * 100.0);
            if(StDev100 != 0) Stdev_Filter100(ref Chip, StDev100);
        }

        public void Filter_Thresh_From_Prox(ref s_draderex_Color_Prox_Gesture_Chip Chip, int prox)
        {
            if(!Chip.APP_Gesture_DD_Setup.GestureAutoCal) return;
            Fast_Thresh_Filter(ref Chip, prox);
            Med_Thresh_Filter(ref Chip, prox);
            Slow_Thresh_Filter(ref Chip, prox);
            Update_Stdev_Filter(ref Chip, prox);
            int deltaHi10 = (Chip.APP_Gesture_DD_Setup.Stdev_Filter100 * Chip.APP_Gesture_DD_Setup.NumStdevs10)/ 100;
            int Baseline10;

            // Baseline10 comes from the medium filter when it is below the slow one, otherwise
            // from the slow filter; dividing the 50-scaled state by 5 or the 200-scaled state by
            // 20 both give ten times the average. Example: Med50 1100 (22) against Slow200 4800
            // (24) gives 220.
            if(Chip.APP_Gesture_DD_Setup.Med_Thresh_Filter < Chip.APP_Gesture_DD_Setup.Slow_Thresh_Filter)
                Baseline10 = Chip.APP_Gesture_DD_Setup.Med_Thresh_Filter50 / 5; // Divide by 50 then mpy by 10
            else Baseline10 = Chip.APP_Gesture_DD_Setup.Slow_Thresh_Filter200 / 20;
            Set_Thresholds(ref Chip, Baseline10, deltaHi10);
        }

        public void Print_Threshold_Filter_Activity(s_draderex_Color_Prox_Gesture_Chip Chip, int Baseline10,  int Threshold10)
        {
            // Compares new values with those stored by Set_Thresholds and prints changes larger
            // than 20 tenths, e.g. a baseline of 265 against 240 prints Baseline Increased 25
            // (10x). The calls resolve to the string overload, not back to this one.
            int delta = 20;

            // Compute deltas
            int BC = Baseline10 - Chip.APP_Gesture_DD_Setup.Prox_Baseline10;
            if(BC > delta) Print_Threshold_Filter_Activity(Chip, "Baseline Increased " + BC + " (10x)");
            else if(BC < -delta) Print_Threshold_Filter_Activity(Chip, "Baseline Decreased " + BC + " (10x)");

            int DT = Threshold10 - Chip.APP_Gesture_DD_Setup.Prox_Baseline_to_Threshold10;
            if(DT > delta) Print_Threshold_Filter_Activity(Chip, "Baseline_to_Threshold Increased " + DT + "(10x)");
            else if (DT < -delta) Print_Threshold_Filter_Activity(Chip, "Baseline_to_Threshold Decreased " + DT + "(10x)");
        }

        public void Print_Threshold_Filter_Activity(s_draderex_Color_Prox_Gesture_Chip Chip, string txt)
        {
            if (!Chip.APP_Gesture_DD_Setup.Print_Threshold_Filter_Activity) return;
            Print_Debug_Port(txt);
        }

        public void First_Init_DD(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {

            // Parameters and filters come first, then the register chain, then the enable bits and
            // the gesture interrupt; cTMG3992_APP_Init has to run before this because the
            // parameter set-up uses m_Util.
            Init_Common_DD_Parameters (ref Chip);
            Chip.APP_Setup.Dev_Mode = sMode.RGB_Prox_Gesture;
            API_APP_Init_Sensor_RGBC_Prox_Gesture(ref Chip);
            HAL_Dev_Set_Enable (ref Chip.Device, (byte) (PIEN | GEN | PEN | AEN | PON));
            HAL_Dev_Set_Gesture_Interrupt_Enable(ref Chip.Device, 1);
        }

        public void Init_Common_DD_Parameters (ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
  		    Chip.APP_Gesture_DD_Setup.Stdev_Default100 = 200; // to reduce start up 400
 		    // Starting filters: stdev reset around 6 and baselines seeded at 24, with thresholds
 		    // from baseline 120 and delta 90 tenths, e.g. entry (120 + 90 + 5) / 10 = 21.
 		    Init_Stdev_Filters (ref Chip, 6);
		    Init_Thresh_Filters (ref Chip, 24);
 		    Set_Thresholds (ref Chip, 120, 90);
            Chip.APP_Gesture_DD_Setup.Prox_DC_OK = false;
            Chip.APP_Gesture_DD_Setup.Gesture_DC_OK = false;
            Chip.APP_Gesture_DD_Setup.Hidden_Data = false;
            // Both recal flags start true, so the first packet handled by
            // Process_RGBC_Prox_Gesture_Raw_Data1 starts offset calibration, on the HUB since
            // HUB_Offset_Reg_Cal_Enable is set below.
            Chip.APP_Gesture_DD_Setup.Recal_POffset_Register = true;
            Chip.APP_Gesture_DD_Setup.Recal_GOffset_Register = true;
            Chip.APP_Gesture_DD_Setup.CalOffsetState = sCalOffsetStates.OK;

		    Chip.APP_Gesture_DD_Setup.Print_Raw_Gesture_State = false;
		    Chip.APP_Gesture_DD_Setup.Print_Threshold_Filter_Activity = false;
		    Chip.APP_Gesture_DD_Setup.Print_Startup_Activity = false;
 		    Chip.APP_Gesture_DD_Setup.Hidden_Data_Enable = true;
 		    Chip.APP_Gesture_DD_Setup.HUB_Offset_Reg_Cal_Enable = true;

 		    // Exit_Factor10 5 puts the exit threshold halfway through the delta; Lo_Target and
 		    // Hi_Target bound the gesture counts that calibration aims for and are halved for
 		    // prox.
 		    Chip.APP_Gesture_DD_Setup.Exit_Factor10 = 5;
 		    Chip.APP_Gesture_DD_Setup.Lo_Target = 6;
 		    Chip.APP_Gesture_DD_Setup.Hi_Target = 10;

		    Chip.APP_Gesture_DD_Setup.NumStdevs10 = 30;	// @30 - Thresh=18+12*3=54, @20 = 30+48=78..

 		    Chip.APP_Gesture_DD_Setup.GestureAutoCal = true;
            Chip.APP_Gesture_DD_Setup.NSEW_Offset = m_Util.Set_NSEW(0);
            Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Slow = m_Util.Set_NSEW(0);
            Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Fast = m_Util.Set_NSEW(0);

            Chip.APP_Gesture_DD_Setup.Raw_Data_State = sRawDataStates.Idle;
        }

//==============================================
// Misc Routines
//==============================================

        public void Start_Recalibrate_GOffset_Register(ref s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Hi & Lo targets set when Hi_Low Button is pressed
            Chip.APP_Gesture_AP_Setup.NSEW_Scale100 = m_Util.Set_NSEW(100);
            // Recal is executed in next RGBC float data message arrives
            Chip.APP_Gesture_DD_Setup.Recal_GOffset_Register = true;
        }

        public void Set_Gesture_rGain(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte gain)
        {
            // Each setter here writes its register and flags the gesture offsets for
            // recalibration, which Process_RGBC_Prox_Gesture_Raw_Data1 starts on the next packet;
            // Set_LEDBoost flags the prox offsets as well.
            HAL_Dev_Set_Gesture_rGain(ref Chip.Device, gain);
            Chip.APP_Gesture_DD_Setup.Recal_GOffset_Register = true;
        }

        public void Set_Gesture_rGWTime(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte rGWTime)
        {
            HAL_Dev_Set_Gesture_rGWTime(ref Chip.Device, rGWTime);
            Chip.APP_Gesture_DD_Setup.Recal_GOffset_Register = true; // Need to recall offset reg
        }

        public void Set_Gesture_Pulse_Len(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte Len)
        {
            HAL_Dev_Set_Gesture_Pulse_Len(ref Chip.Device, Len);
            Chip.APP_Gesture_DD_Setup.Recal_GOffset_Register = true;
        }

        public void Set_LEDBoost(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte boost)
        {
            HAL_Dev_Set_LEDBoost(ref Chip.Device, boost);
            Chip.APP_Gesture_DD_Setup.Recal_GOffset_Register = true;
            Chip.APP_Gesture_DD_Setup.Recal_POffset_Register = true;
        }

        public void Set_Gesture_Pulse(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte pulse)
        {
            HAL_Dev_Set_Gesture_Pulse(ref Chip.Device, pulse);
            Chip.APP_Gesture_DD_Setup.Recal_GOffset_Register = true;
        }

        public void Set_Gesture_rDrive(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte drive)
        {
            HAL_Dev_Set_Gesture_rDrive(ref Chip.Device, drive);
            Chip.APP_Gesture_DD_Setup.Recal_GOffset_Register = true;
        }

        public void Set_GOffset_Register_North(ref s_draderex_Color_Prox_Gesture_Chip Chip, int off)
        {
            // Out-of-range values are dropped without a write, so the register keeps its last
            // offset; within -127..127 Int_to_FlaggedByte converts the value for the register. The
            // other five setters repeat this check.
            if(off > 127) return;
            if(off < -127) return;
            byte off8 = m_Util.Int_to_FlaggedByte(off);
            HAL_Dev_Set_GOffset_N(ref Chip.Device, off8);
        }

        public void Set_GOffset_Register_South(ref s_draderex_Color_Prox_Gesture_Chip Chip, int off)
        {
            if(off > 127) return;
            if(off < -127) return;
            byte off8 = m_Util.Int_to_FlaggedByte(off);
            HAL_Dev_Set_GOffset_S(ref Chip.Device, off8);
        }

        public void Set_GOffset_Register_West(ref s_draderex_Color_Prox_Gesture_Chip Chip, int off)
        {
            if(off > 127) return;
            if(off < -127) return;
            byte off8 = m_Util.Int_to_FlaggedByte(off);
            HAL_Dev_Set_GOffset_W(ref Chip.Device, off8);
        }

        public void Set_GOffset_Register_East(ref s_draderex_Color_Prox_Gesture_Chip Chip, int off)
        {
            if(off > 127) return;
            if(off < -127) return;
            byte off8 = m_Util.Int_to_FlaggedByte(off);
            HAL_Dev_Set_GOffset_E(ref Chip.Device, off8);
        }

        public void Set_POffset_RegisterNE(ref s_draderex_Color_Prox_Gesture_Chip Chip, int off)
        {
            if(off > 127) return;
            if(off < -127) return;
            byte off8 = m_Util.Int_to_FlaggedByte(off);
            HAL_Dev_Set_POffset_NE(ref Chip.Device, off8);
        }

        public void Set_POffset_RegisterSW(ref s_draderex_Color_Prox_Gesture_Chip Chip, int off)
        {
            if(off > 127) return;
            if(off < -127) return;
            byte off8 = m_Util.Int_to_FlaggedByte(off);
            HAL_Dev_Set_POffset_SW(ref Chip.Device, off8);
        }
    }
}
