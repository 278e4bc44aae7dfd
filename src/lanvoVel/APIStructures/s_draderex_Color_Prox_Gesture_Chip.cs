/*
 * Groups colour, proximity and gesture setup and data together with callbacks and the register
 * image.
 */
namespace lanvoVel.APIStructures
{
    /// <summary>
    /// The full colour, proximity and gesture part; it uses s_draderex_Gesture_Device instead of
    /// s_draderex_Device.
    /// </summary>
    public struct s_draderex_Color_Prox_Gesture_Chip
    {
        public s_draderex_APP_Color_Device_Setup APP_Setup;
        public s_draderex_APP_Color_Setup APP_Color_Setup;
        public s_draderex_APP_Prox_Setup APP_Prox_Setup;
        /// <summary>
        /// Gesture settings come in two parts: DD_Setup holds calibration and filter state, and
        /// AP_Setup holds array-length and threshold settings.
        /// </summary>
        public s_draderex_APP_Gesture_DD_Setup APP_Gesture_DD_Setup;
        public s_draderex_APP_Gesture_AP_Setup APP_Gesture_AP_Setup;
        public s_draderex_APP_Color_Data APP_Color_Data;
        public s_draderex_APP_Prox_Data APP_Prox_Data;
        public s_draderex_APP_Gesture_Data APP_Gesture_Data;
        public s_draderex_APP_Callback Callback;
        public s_draderex_Gesture_Device Device;
    }
}
