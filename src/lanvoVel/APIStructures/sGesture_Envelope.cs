/*
 * Button phase and flag for a gesture, with durations in milliseconds and an end time.
 */
using System;

namespace lanvoVel.APIStructures
{
    public struct sGesture_Envelope
    {
        public eButton Button_State;
        public bool Button;
        public int Duration_ms;
        public int Repetion_ms;
        public DateTime End_Time;
    }
}
