namespace lanvoVel.APIStructures
{
    /// <summary>
    /// A recorded packet sequence used for playback.
    /// </summary>
    public struct sSourceDataArray
    {
        public int Duration_ms;             // Duration of original recording (Write_Data)
        public int Max_Source4;             // Total Count from original recording

        /// <summary>
        /// Number of valid entries; Packet_Source may be longer than this.
        /// </summary>
        public int Packet_Count;

        public sPacketData[] Packet_Source;
    };
}
