namespace lanvoVel.APIStructures
{
    /// <summary>
    /// Gesture data of the colour, proximity and gesture chip; no member of it is read.
    /// </summary>
    public struct s_draderex_APP_Gesture_Data
    {
    }
}
