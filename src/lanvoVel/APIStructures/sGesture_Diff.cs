/*
 * Four-direction readings plus integer N_S, E_W, NE_SW and NW_SE values and an index.
 */
using System;

namespace lanvoVel.APIStructures
{
    public struct sGesture_Diff
    {
        public int Index;
        public sNSEW    NSEW;

        public int N_S;
        public int E_W;
        public int NE_SW;
        public int NW_SE;
    };
}
