/*
 * Double-precision form of sNSEW, with the fields in the same order.
 */
namespace lanvoVel.APIStructures
{
    public struct sdNSEW
    {
        public double East, West, North, South;
    };
}
