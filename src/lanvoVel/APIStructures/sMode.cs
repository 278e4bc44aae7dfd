/*
 * Values are sequential, not bit flags: RGB_Prox_Gesture is 5, not 1|2|4 = 7.
 */
namespace lanvoVel.APIStructures
{
    public enum sMode
    {
        Off = 0,
        RGB = 1,
        Prox = 2,
        RGB_Prox = 3,
        Gesture = 4,
        RGB_Prox_Gesture = 5,
        IRBeam = 6,
        Remote = 7
    }
}
