namespace lanvoVel.APIStructures
{
    /// <summary>
    /// A default value marks the proximity data invalid.
    /// </summary>
    public struct s_draderex_APP_Prox_Data
    {
        public bool Prox_OK;                            // whether we have valid prox data
        public bool Prox_Detect_Mode;                   // what was the mode when aiPLT, AIPHT was last read?
        public bool Prox_Mode_Changed;                  // Prox Thresholds need updating
        /// <summary>
        /// Describes how the saturation flag affects the mode change.
        /// </summary>
        public bool Prox_Saturated;                     // Mode changed while not saturated
    }
}
