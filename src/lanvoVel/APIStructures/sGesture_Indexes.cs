/*
 * Integer indexes marking the peak NSEW sum and the maximum and minimum of each axis and diagonal
 * value.
 */
namespace lanvoVel.APIStructures
{
    public struct sGesture_Indexes
    {
        public int Max_SumNSEW;

        public int Max_dNorth;
        public int Max_dEast;

        public int Min_dNorth;
        public int Min_dEast;

        public int Max_dNE;
        public int Max_dNW;

        public int Min_dNE;
        public int Min_dNW;
    }
}
