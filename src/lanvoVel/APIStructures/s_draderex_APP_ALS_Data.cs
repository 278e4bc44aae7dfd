using System;

namespace lanvoVel.APIStructures
{
    /// <summary>
    /// Latest ambient light result; a default value has Lux_OK false and a zero Timestamp.
    /// </summary>
    public struct s_draderex_APP_ALS_Data
    {
        public DateTime Timestamp;                      // Timestamp of latest update in draderex_Update_Color()

        public bool     Lux_OK;                         // latest Lux & CT Valid, else negative Lux or CT
        public bool     Lux_Extended;                   // Lux Measurement occuring outside normal range (>1000klx or < 1lx)

        public int      mLux;                           // Lux Value

        // ALS Interrupt values
        public int      Last_C1C0_Ratio1000;            // Used in NIR detection
        public uint     Last_ALS_Threshold;             // Filter calculated threshold from Lux Detection
        /// <summary>
        /// Note the inverted sense in the comment: true means below the threshold.
        /// </summary>
        public bool     Last_ALS_Int_State_Hi;          // Actual Threshold, above = Hi or false, below = Lo or True
    }
}
