/*
 * A single direction paired with a double-precision strength.
 */
namespace lanvoVel.APIStructures
{
    public struct sGesture_DS
    {
        public eDirection Dir;
        public double Strength;
    }
}
