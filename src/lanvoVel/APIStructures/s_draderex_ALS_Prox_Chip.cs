/*
 * State for an ambient-light and proximity part, plus a filter array.
 */
namespace lanvoVel.APIStructures
{
    public struct s_draderex_ALS_Prox_Chip
    {
        public s_draderex_APP_ALS_Device_Setup mAPP_Setup;
        public s_draderex_APP_ALS_Setup mAPP_ALS_Setup;
        public s_draderex_APP_ALS_Data mAPP_ALS_Data;
        public s_draderex_APP_Prox_Setup mAPP_Prox_Setup;
        public s_draderex_APP_Prox_Data mAPP_Prox_Data;
        public s_draderex_APP_Callback Callback;
        public s_draderex_Device mDevice;
        /// <summary>
        /// Copying this struct copies the filter arrays' references, not their contents, so the
        /// copies share filter buffers.
        /// </summary>
        public s_draderex_Filter_Array mArray;
    }
}
