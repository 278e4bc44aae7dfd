/*
 * A peak position: an index, a centring flag and an NSEW value.
 */
using System;

namespace lanvoVel.APIStructures
{
    public struct sGesture_Max
    {
        public int Index;
        public bool Centered;
        public int NSEW;
    }
}
