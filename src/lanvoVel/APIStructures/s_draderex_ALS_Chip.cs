/*
 * Groups setup, data, callbacks and the register image for an ambient-light part that has no
 * proximity fields.
 */
namespace lanvoVel.APIStructures
{
    public struct s_draderex_ALS_Chip
    {
        public s_draderex_APP_ALS_Device_Setup APP_Setup;
        public s_draderex_APP_ALS_Setup APP_ALS_Setup;
        public s_draderex_APP_ALS_Data APP_ALS_Data;
        public s_draderex_APP_Callback Callback;
        public s_draderex_Device Device;

    }
}
