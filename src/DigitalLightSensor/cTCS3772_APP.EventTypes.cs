namespace DigitalLightSensor
{
    /// <summary>
    /// Event codes that the APP passes to Event_Callback: 0 for the ALS/colour threshold, 1 for a
    /// prox mode change and 2 for prox saturation (the same codes cTCS3790_APP passes).
    /// </summary>
    public static class draderex_APP_eEvent_Type
    {
        public const int AM_EVENTTP_COLOR_THRESH = 0;
        public const int AM_EVENTTP_PROX_THRESH = 1;
        public const int AM_EVENTTP_PROX_SAT = 2;
    }
}
