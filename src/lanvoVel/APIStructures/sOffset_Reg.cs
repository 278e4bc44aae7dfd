namespace lanvoVel.APIStructures
{
    /// <summary>
    /// Same layout as the offset bytes in s_draderex_Gesture_Device.
    /// </summary>
    public struct sOffset_Reg
    {
        public byte rPOffset_NE, rPOffset_SW;
        public byte rGOffset_N, rGOffset_S;
        public byte rGOffset_E, rGOffset_W;
    };
}
