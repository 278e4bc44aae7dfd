/*
 * One gesture's start and end times, strength, entry and exit snapshots, angles and peak.
 */
using System;

namespace lanvoVel.APIStructures
{
    public struct sGesture_Vector
    {
        public DateTime Start_Time;
        public DateTime End_Time;

        public sGesture_Diff SS_Strength;
        public sGesture_Diff Enter;
        public sGesture_Diff Exit;

        public int Test;
        public int Enter_Angle, Exit_Angle;

        public sGesture_Max Max;
    }
}
