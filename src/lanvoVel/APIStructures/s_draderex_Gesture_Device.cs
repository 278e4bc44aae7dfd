using System;

namespace lanvoVel.APIStructures
{
    /// <summary>
    /// Gesture-part register image; Prox is a byte here, unlike the 16-bit value in
    /// s_draderex_Device.
    /// </summary>
    public struct s_draderex_Gesture_Device
    {
        public byte Enable;
        public uint Wait_xTime;                             // ATIME in us
        public byte Prox_Drive_Lowered;                     // flag for IR power saving mode (lower Current Drive)
        public byte ALS_Gain_Lowered;                       // Used in NIR detection

        // ALS Parameters
        public byte ALS_xGain;                              // Actual ALS: AGAIN, Virtual ALS: AGAIN
        public uint ALS_xTime;                              // Actual ALS: computed from ATIme; AVirtual ALS: uint (computed from VATIME)

        // ALS Interrupts
        public ushort AILT, AIHT;                           // ALS Interrupt Setup
        public byte APers;                                  // ALS Interrupt Control

        // Threshold Interrupt Setup
        public UInt16 NPILT, NPIHT;                         // Non-Pers Thresholds for Prox
        
        // Info
        public byte ID, Status, Config, Rev;
        public byte Interrupt;

        // AGL are Measured VALUES
        public byte AGL;                                    // measured total Gain
        public iColor4 Color;                               // number of counts measured on each Channel
        /// <summary>
        /// Average over the last 16 readings.
        /// </summary>
        public iColor4 ColorFilter16;                       // 16-Count ALS Averaging Filter
        /// <summary>
        /// Average over a window chosen by the user.
        /// </summary>
        public iColor4 ColorFilter;                         // userly selected color averaging

        // PDATA and POFFSETS are Measured VALUES
        public byte Prox;                                   // prox data
        /// <summary>
        /// Work value, not a register.
        /// </summary>
        public int GProx;                                   // Temporary Value
        /// <summary>
        /// One reading per directional channel.
        /// </summary>
        public sNSEW NSEW;                                  // NSEW

        // Proximity Parameters
        public UInt32 Prox_xTime;                           // Gesture & Color PTIME in us
        public byte Prox_Drive_mA;                          // Actual CR or P drive
        public byte Prox_xGain;                             // Actual PGAIN

        public byte Prox_rPulse;                            // Number of Pulses
        public byte Prox_rDiode;                            // Single Diode Selected (channel0 or channel1)
        public byte Prox_rDiode_Mask;                       // Mask of Diodes Used

        public UInt16 PILT, PIHT;                           // Prox Interrupt
        public byte PPers;                                  // Prox Interrupt Control
        
        public byte Prox_Gain_Comp;                         // Prox_PGain
        public byte Prox_rPLEN;

        public byte Config1, Config2, Config3;

        public byte SAI;

        public byte GPENTH;
        public byte GEXTH;
        public byte GCNFG1;
        public byte GCNFG2;
        public byte GCNFG3;
        public byte GCNFG4;


        // Gesture Parameters
        public byte Gesture_xGain;                          // Gesture GGain
        public byte Gesture_xGWTime;                        // Gesture Gesture WTIME in us

        public byte Gesture_Drive_mA;                       // Gesture CR or P drive
        public byte Gesture_rPulse;                         // Number of Pulses
        public byte Gesture_rPLEN;

        /// <summary>
        /// One byte per channel offset: two for proximity and four for gesture.
        /// </summary>
        public byte rPOffset_NE, rPOffset_SW;               // Calibrated Offsets (hidden or measured)
        public byte rGOffset_N, rGOffset_S;
        public byte rGOffset_E, rGOffset_W;

        /// <summary>
        /// FIFO fill level, which shows that gesture data is waiting.
        /// </summary>
        public byte GFIFO_Lvl;                              // Gesture Indicator
        public byte GStatus;
        public byte RConfig1;                               // Configuration 1
        public byte RStatus;                                // Status

        // ISL
        public byte POffset2x;                              // 2x Offset Register

        public byte PLEDBypass;                             // LED Regulator Bypass
        public byte ProxDirect;                             // Proximity Direct
        public byte ProxMon;                                // Proximity Monitor
        public byte Prox_ADC_xGain;                         // New Register
        public byte AUX;                                    // For Testing
            
        // LED Control Register
        public byte IConfig;                                // Control: register 0xA7
        public byte ICARR;                                  // Control: register 0xA8
        public byte ISNL;                                   // Control: register 0xA9
        public byte ISOFF;                                  // Control: register 0xAA
        public byte IPNL;                                   // Control: register 0xAB
        public byte IPOFF;                                  // Control Register 0xAF
        public byte IBT;                                    // Control: Break time in Carrier Periods
        public byte ISLEN;                                  // Control: SYNC Signal Pulse Width in us
        public byte ISTATUS;                                // Status: Bit 0: Ready, Bit 1: Data

        /// <summary>
        /// Read-only; null by default.
        /// </summary>
        public byte[] IRB_DATA;                             // IRB Data buffer (read Only)

    }
}
