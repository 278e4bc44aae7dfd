/*
 * One packet of gesture data: its kind (start, data, end or overflow), a timer, status, count,
 * proximity and four-direction readings.
 */
namespace lanvoVel.APIStructures
{
    public enum GDataType
    {
        START = 0,
        DATA = 1,
        END = 2,
        FW_OVERFLOW = 3
    }

    public struct sPacketData
    {
        // Enumerated values from CommsLB
        public int Timer;
        public GDataType DataType;
        public byte Status;
        public int Count;
        public int Prox;
        public sNSEW NSEW;
    }
}
