using System;

namespace lanvoVel.APIStructures
{
    // Int Structure
    public struct iColor
    {
        /// <summary>
        /// Unsigned counts per channel; they can never be negative.
        /// </summary>
        public uint Red, Green, Blue;
    }

    // Int Structure
    public struct iColor4
    {
        /// <summary>
        /// Adds the unfiltered Clear channel to the three colour channels.
        /// </summary>
        public uint Red, Green, Blue, Clear;
    }
    /// <summary>
    /// Latest colour result; a default value has both validity flags false.
    /// </summary>
    public struct s_draderex_APP_Color_Data
    {
        public DateTime Timestamp;                      // Timestamp of latest update in draderex_Update_Color()

        public bool Lux_OK;                             // latest Lux & CT Valid, else negative Lux or CT
        /// <summary>
        /// Checked on its own, because lux can be valid while the colour temperature is not.
        /// </summary>
        public bool CT_OK;                              // latest Lux Valid, else negative CT
        public bool Lux_Extended;                       // CLEAR Measurement less than 3 counts (pseudoCLEAR)

        public uint IR;                                 // Infra Red

        public iColor RGBi;                             // Framework Red, Green, Blue
        /// <summary>
        /// The 1000 suffix means the values are scaled by 1000 after the glass factor and gain are
        /// applied.
        /// </summary>
        public iColor RGBii_1000;                       // DGF & G applied.
        public iColor IRF;                              // IR Filtered

        public int mLux;                                // Lux Value
        public int CT;                                  // Color Temperature

        /// <summary>
        /// Percentage scaled by 100, so a ratio of 0.85 is stored as 85.
        /// </summary>
        public uint Clear_Ratio100;                     // CLEAR Ratio for Covered Detect (when using TCS3414, used to detect material under sensor)
        /// <summary>
        /// Ranges from 0 to 100 percent.
        /// </summary>
        public uint Saturation100;                      // HSV Saturation (0-100%)

        public uint Last_Color_Threshold;               // Filter calculated threshold from Data
        /// <summary>
        /// True means below the threshold, as in the ALS data.
        /// </summary>
        public bool Last_Color_Int_State_Hi;            // Actual Threshold, above = Hi or false, below = Lo or True
    }
}
