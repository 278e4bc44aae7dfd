/*
 * Describes a gesture by its entry and exit direction, its function and its language code.
 */
namespace lanvoVel.APIStructures
{
    public enum eDirection                          // 06062014
    {
        /// <summary>
        /// Directions run clockwise from North (0) in 45-degree steps, so adding 4 modulo 8 gives
        /// the opposite: North 0 becomes South 4.
        /// </summary>
        North,
        Northeast,
        East,
        Southeast,
        South,
        Southwest,
        West,
        Northwest
    }

    public enum eFunction                           // 06062014
    {
        Cross,
        Tap,
    }

    public struct sGesture_DFS
    {
        public eDirection Enter_Dir;                  // was Glance_Dir
        public eDirection Exit_Dir;

        public eFunction Function;

        public sGestureLanguage Gesture;                // Enumerated Gesture Language

    }
}
