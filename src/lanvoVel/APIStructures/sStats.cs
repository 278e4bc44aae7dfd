/*
 * Average and standard deviation as doubles, minimum and maximum as integers.
 */
namespace lanvoVel.APIStructures
{
    public struct sStats
    {
        public double Avg;
        public double Stdev;
        public int Min;
        public int Max;
    };
}
