namespace lanvoVel.APIStructures
{
    /// <summary>
    /// Dev_Mode selects the operating mode; the boolean flags record what the detected part can do.
    /// </summary>
    public struct s_draderex_APP_Color_Device_Setup
    {
        public sMode                Dev_Mode;                   // Enumerated Mode
        public bool                 Dev_Gesture;                // TCS3414, TCS3472, TCS3771, TCS3772
        public bool                 Dev_IRBeam;                 // TCS3x72 and TCS8800
        public bool                 Dev_Prox;                   // TCS3414, TCS3x71 & TCS3x72, TMD3x82
        public bool                 Dev_Color;                  // TCS3414, TCS3x71, TCS2x72, TMD3x82 & TMG3x92
        public bool                 Dev_TCS3x71;                // TCS3x71
        public bool                 Dev_TCS3x72;                // TCS3x72
        public bool                 Dev_TMD3x82;                // TMD3x82
        public bool                 Dev_TCS3x90;                // TCS3x90 & TCS3x00
        public bool                 Dev_TMG3992;                // TMG3992

        //------ Pseudo Parts
        public bool                 Poll_Mode;
        /// <summary>
        /// Only meaningful together with Poll_Mode.
        /// </summary>
        public bool                 Enable_Int_Poll;

        /// <summary>
        /// Microseconds; the lower of the two minimums is stored here.
        /// </summary>
        public uint                 Min_Integ_Time_us;          // Minimum ALS Integration Time
                                                                // For normal Part:     als_itime_min
                                                                // For TCS Gesture Part:    als_itime_min & als_itime_min_HIgain
                                                                //                          lowest of two values is used.
    }
}
