/*
 * A maximum and running count plus unsigned red, green, blue and clear totals.
 */
namespace lanvoVel.APIStructures
{
    public struct iColor_Sum
    {
        public uint MaxCount;
        public uint Count;
        public uint Red, Green, Blue, Clear;
    };
}
