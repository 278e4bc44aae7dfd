/*
 * An envelope plus one direction result for each eGestureType kind.
 */
namespace lanvoVel.APIStructures
{
    public struct sGesture_Event
    {
        public sGesture_Envelope Envelope;
        public sGesture_DFS NS;
        public sGesture_DFS EW;
        public sGesture_DFS NSEW;
        public sGesture_DFS Dir8;
    }
}
