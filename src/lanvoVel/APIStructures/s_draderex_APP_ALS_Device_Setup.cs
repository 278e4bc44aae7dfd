namespace lanvoVel.APIStructures
{
    /// <summary>
    /// Several device flags may be set at once, since Dev_Prox and Dev_ALS are shared by more than
    /// one part.
    /// </summary>
    public struct s_draderex_APP_ALS_Device_Setup
    {
        public bool                 Dev_Prox;                   // TSL2771
        public bool                 Dev_ALS;                    // TSL2771 & TSL2571
        public bool                 Dev_TSL2771;                // TSL2771
        public bool                 Dev_TSL2772;                // TSL2772
        public bool                 Dev_TMD2771;                // TMD2771
        public bool                 Dev_TMD2772;                // TMD2772
        public bool                 Dev_TMD2972;                // TMD2972
        public bool                 Dev_TSL2671;                // TSL2671 & TSL2671 LUX Extend
        public bool                 Dev_TMD2671;                // TMD2671 & TMD2671 LUX Extend
        public bool                 Dev_TSL2672;                // TSL2672
        public bool                 Dev_TMD2672;                // TMD2672

        public bool                 Dev_TSL2571;                // TSL2571
        public bool                 Dev_TSL2572;                // TSL2572

        //------ Pseudo Parts

        public bool                 Dev_CT832;                  // Virtual Part using TCS35xx
        /// <summary>
        /// When set, readings are fetched by polling instead of by interrupt.
        /// </summary>
        public bool                 Poll_Mode;
        public bool                 Enable_Int_Poll;

        /// <summary>
        /// Microseconds; where two minimums apply, the lower of the two is stored here.
        /// </summary>
        public uint                 Min_Integ_Time_us;          // Minimum ALS Integration Time
                                                                // For normal Part:     GEST_ALS_ITIME_MIN
                                                                // For TCS Gesture Part:    GEST_ALS_ITIME_MIN & GEST_ALS_ITIME_MIN_HI_GAIN
                                                                //                          lowest of two values is used.

    }
}
