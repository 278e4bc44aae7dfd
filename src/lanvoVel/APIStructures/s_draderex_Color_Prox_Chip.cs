/*
 * State for a colour and proximity part: settings, data, callbacks and the register image.
 */
namespace lanvoVel.APIStructures
{
    public struct s_draderex_Color_Prox_Chip
    {
        public s_draderex_APP_Color_Device_Setup APP_Setup;
        public s_draderex_APP_Color_Setup        APP_Color_Setup;
        public s_draderex_APP_Prox_Setup         APP_Prox_Setup;
        public s_draderex_APP_Color_Data         APP_Color_Data;
        public s_draderex_APP_Prox_Data          APP_Prox_Data;
        public s_draderex_APP_Callback           Callback;
        /// <summary>
        /// Copying the chip shares Device's IRB_DATA and RAM_DATA_128 arrays, since a struct copy
        /// keeps array references.
        /// </summary>
        public s_draderex_Device                 Device;

    }
}
