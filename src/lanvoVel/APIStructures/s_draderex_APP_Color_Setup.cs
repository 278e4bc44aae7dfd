namespace lanvoVel.APIStructures
{
    /// <summary>
    /// Colour temperature uses one of two linear segments, chosen by BR_Thresh.
    /// </summary>
    public struct s_draderex_APP_Color_Setup
    {
        public bool     Auto_Gain_Enable;               // false to disable autoGain
        public bool     Lux_Extend_Enable;              // false to disable extended Lux

        // For Lux Conversion
        public int      DGF;                            // Device Glass Attenuation
        /// <summary>
        /// Worked example: with a BR ratio below BR_Thresh, CT = CT_Coef1 * ratio + CT_Offset1.
        /// </summary>
        public int      CT_Coef1;                       // CT = CT_Coef * BR ratio + CT_Offset
        public int      CT_Offset1;                     // CT = CT_Coef * BR ratio + CT_Offset
        /// <summary>
        /// Ratios at or above this value switch to the second coefficient pair.
        /// </summary>
        public int      BR_Thresh;                      // Boundary Between CT_Coef1,CT_Offset1 and CT_Coef2,CT_Offset2. Values below BR_Thres use CT_Coef/Offset1 values
        public int      CT_Coef2;                       // For BR_Ratios above Threshold
        public int      CT_Offset2;                     // For BR_Ratios above Threshold
        /// <summary>
        /// Null by default, even when the struct is copied, so it must be allocated before use.
        /// </summary>
        public int[,]   CalArray;                        // Calibration Matrix
    }
}
