/*
 * Holds per-axis and diagonal values in double precision with their normalised copies, the NSEW
 * average and standard deviation, and a magnitude and angle.
 */
namespace lanvoVel.APIStructures
{
    public struct sGestureDiff
    {
        public double dNorth;
        public double dEast;
        public double dNE;
        public double dNW;

        public double avg_NSEW;
        public double stdev_NSEW;
        
        public double norm_dNorth;
        public double norm_dEast;
        public double norm_dNE;
        public double norm_dNW;
        
        public double Mag;
        public double Angle;
    }
}
