/*
 * Four ways of classifying a gesture; sGesture_Event keeps one result per kind.
 */
namespace lanvoVel.APIStructures
{
    public enum eGestureType
    {
        NS = 0,
        EW = 1,
        NSEW = 2,
        Dir8 = 3
    }
}
