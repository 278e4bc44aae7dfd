using System;

namespace lanvoVel.APIStructures
{
    /// <summary>
    /// Register image for one device; its array fields are null by default and are shared when the
    /// struct is copied.
    /// </summary>
    public struct s_draderex_Device
    {
        public byte Enable;
        /// <summary>
        /// Microseconds, not raw register counts.
        /// </summary>
        public UInt32 Wait_xTime;                       // ATIME in us
        public byte Prox_Drive_Lowered;                 // flag for IR power saving mode (lower Current Drive)
        public byte ALS_Gain_Lowered;                   // Used in NIR detection

        // ALS Parameters
        public byte ALS_xGain;                          // Actual ALS: AGAIN, Virtual ALS: AGAIN
        /// <summary>
        /// Virtual parts derive this from a different register than physical parts.
        /// </summary>
        public uint ALS_xTime;                          // Actual ALS: computed from ATIme; AVirtual ALS: uint (computed from VATIME)

        // ALS Interrupts
        public ushort AILT, AIHT;                       // ALS Interrupt Setup
        public byte APers;                              // ALS Interrupt Control

        // Threshold Interrupt Setup
        public UInt16 NPILT, NPIHT;                     // Non-Pers Thresholds for Prox
        public UInt32 Prox_xTime;                       // Gesture & Color PTIME: PROX Integration Time in us
        public byte Prox_Drive_mA;                      // Actual = LED_DRIVE, Virtual = LDRIVE
        public byte Prox_xGain;                         // Actual PGAIN, Virtual PDRIVE
        public byte Prox_Pulse;                         // Number of Pulses
        public byte Prox_rOffset;                       // Calibrated Offset
        public byte Prox_rDiode;                        // Single Diode Selected (channel0 or channel1)
        /// <summary>
        /// A bit mask, so several diodes can be selected at once.
        /// </summary>
        public byte Prox_rDiode_Mask;                   // Mask of Diodes Used (e.g. 0x30 is Channel0 & 1 are used)

        // Proximity Interrupts
        public UInt16 PILT, PIHT;                       // Prox Interrupt
        public byte PPers;                              // Prox Interrupt Control

        // Info
        public byte ID, Status, Config, Rev;
        public byte Interrupt;

        // AGL are Measured VALUES
        public byte AGL;                                // measured total Gain
        public iColor Color;                            // number of counts measured on each Channel
        public uint Clear;                              // Clear Channel
        /// <summary>
        /// Raw 16-bit channel counts.
        /// </summary>
        public ushort C0DATA, C1DATA;                   // ALS data on C1 and C0

        // PDATA and POFFSETS are Measured VALUES
        public UInt16 Prox;                             // integrated value in Data Buffer
        
        // SerialNumber
        public UInt32 SerialNo;                         // For TCS dlsDemoR6 Serial Number

        // TCS GESTURE REGISTERS
        public byte POffset;                            // OffsetRegister
        /// <summary>
        /// The value is not doubled when it is used.
        /// </summary>
        public byte POffset2x;                          // 2x Offset Register was supposed to be doubled. It is not!

        public byte PLEDBypass;                         // LED Regulator Bypass
        public byte ProxDirect;                         // Proximity Direct
        public byte ProxMon;                            // Proximity Monitor
        public byte Prox_ADC_xGain;                     // New Register, but not used
        public byte AUX;                                // For Testing

        // LED Control Register
        public byte IConfig;                            // Control: register 0xA7
        public byte ICARR;                              // Control: register 0xA8
        public byte ISNL;                               // Control: register 0xA9
        public byte ISOFF;                              // Control: register 0xAA
        public byte IPNL;                               // Control: register 0xAB
        public byte IPOFF;                              // Control Register 0xAF
        public byte IBT;                                // Control: Break time in Carrier Periods
        public byte ISLEN;                              // Control: SYNC Signal Pulse Width in us
        public byte ISTATUS;                            // Status: Bit 0: Ready, Bit 1: Data

        /// <summary>
        /// Read-only data, null until the buffer is filled.
        /// </summary>
        public byte[] IRB_DATA;                         // IRB Data buffer (read Only)


        // Configuration Registers for Use with IRB FW plugin
        public byte CONFIG_A0;
        public byte CONFIG_A1;
        public byte CONFIG_A2;
        public byte CONFIG_A3;
        public byte CONFIG_A4;
        public byte CONFIG_A5;
        public byte CONFIG_A6;
        public byte CONFIG_A7;
        public byte CONFIG_A8;
        public byte CONFIG_A9;
        public byte CONFIG_AA;
        public byte CONFIG_AB;
        public byte CONFIG_AF;
        /// <summary>
        /// Null until allocated; the name suggests 128 bytes, but the field declares no length.
        /// </summary>
        public byte[] RAM_DATA_128;
        public byte RPINS;
        public byte RINTPOL;
        public int xBoost;
        public byte Config2;

    }
}
