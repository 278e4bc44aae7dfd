using System;

namespace lanvoVel.APIStructures
{
    /// <summary>
    /// The detect and release thresholds differ, so an object must move clearly out of range before
    /// it is released.
    /// </summary>
    public struct s_draderex_APP_Prox_Setup
    {
        public UInt16 Detect_Threshold;                 // Detect Threshold
        public UInt16 Release_Threshold;                // Release Threshold
        /// <summary>
        /// Byte sized, so the offset range is 0 to 255.
        /// </summary>
        public byte Initial_Offset_Reg;                 // Initialization value for POFF0/1
        public int Min_Prox_Count_Offset;               // Minimum offset beyond Detect Threshold for Max Prox Count
    }
}
