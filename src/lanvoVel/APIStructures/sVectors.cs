/*
 * Three gesture vectors, labelled Max, Enter and Exit.
 */
namespace lanvoVel.APIStructures
{
    public struct sVectors
    {
        public sGesture_Vector Max;
        public sGesture_Vector Enter;
        public sGesture_Vector Exit;
    };

}
