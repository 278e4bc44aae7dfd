using System;

namespace lanvoVel.APIStructures
{
    /// <summary>
    /// A growing buffer of raw samples for one gesture.
    /// </summary>
    public struct sRawDataArray
    {
        public DateTime    Start_Time;

        public int		    Peak_GProx_Index;
        /// <summary>
        /// Entries in use; Length is an estimate of the memory needed.
        /// </summary>
        public int		    Count;                  // Entry Count
        public int		    Length;                 // approximate needed memory
        public sNSEW        NSEW_Offset;
        public sNSEW        NSEW_Scale100;

        // array to hold valid records and timestamps
        public sRawData[] RawData;
        public int Next_Long_Time;
        public int Long_Count;
    };
}
