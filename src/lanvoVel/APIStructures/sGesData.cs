namespace lanvoVel.APIStructures
{
    /// <summary>
    /// Four quadrant readings from a four-channel sensor.
    /// </summary>
    public struct sGesData
    {
        public int rt;                                   // right top
        public int rb;                                   // right bottom
        public int lt;                                   // left top
        public int lb;                                   // left bottom
    }
}
