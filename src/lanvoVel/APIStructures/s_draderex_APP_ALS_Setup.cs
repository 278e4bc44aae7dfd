namespace lanvoVel.APIStructures
{
    /// <summary>
    /// Lux conversion settings; the coefficients are whole numbers, so any fractional scale lives
    /// in the code that uses them.
    /// </summary>
    public struct s_draderex_APP_ALS_Setup
    {
        public bool     Auto_Gain_Enable;               // false to disable autoGain
        public bool     Lux_Extend_Enable;              // false to disable extended Lux

        // For Lux Conversion
        public int      DGF;                            // Device Glass Attenuation

        public int      iCoefB;                         // Fast Clear Formula (R Channel)
        public int      iCoefC;                         // Fast Clear Formula (Ir Channel)
        public int      iCoefD;                         // Fast Clear Formula (Reference Lux)
    }
}
