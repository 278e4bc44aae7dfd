/*
 * Ordered offset-calibration steps, from tStart_CalOff (0, the default) to OK (6).
 */
namespace lanvoVel.APIStructures
{
    public enum sCalOffsetStates
    {
        tStart_CalOff = 0,                      // Starting......
        Check_NSEW_Zero = 1,
        AverageNSEW16 = 2,
        Check_Prox_NE = 3,
        Check_Prox_SW = 4,
        AverageProx16 = 5,
        OK = 6
    }
}
