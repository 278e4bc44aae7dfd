using System;

namespace lanvoVel.APIStructures
{
    /// <summary>
    /// Two transitional states sit between Idle and Started, one on entry and one on exit.
    /// </summary>
    public enum sRawDataStates
    {
        Idle = 0,
        tEntry = 1,                 // transitional state (to Started but now allow record taking that occurs in last part of Idle state (Good Entry)
        Started = 2,
        tEnded = 3                 // transitional state (to Idle) (Good Exit)
    }

    /// <summary>
    /// One timestamped raw sample together with the state it was taken in.
    /// </summary>
    public struct sRawData
    {
        public sRawDataStates State;
        public DateTime Time;

        public sNSEW	NSEW;
        public int      GProxMax;
        public int      Count;
    };
}
