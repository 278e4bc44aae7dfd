/*
 * Four integer direction readings, stored in the order East, West, North, South.
 */
namespace lanvoVel.APIStructures
{
    public struct sNSEW
    {
        public int East,West,North,South;
    };
}
