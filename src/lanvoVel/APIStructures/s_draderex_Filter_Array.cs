using System;

namespace lanvoVel.APIStructures
{
    /// <summary>
    /// A length of zero turns that filter off, in which case its array may stay null.
    /// </summary>
    public struct s_draderex_Filter_Array
    {
        public int ALS_Array_Len;                        // Zero to disable ALS Filtered Data
        /// <summary>
        /// Index into the ring buffer; it must stay below ALS_Array_Len.
        /// </summary>
        public int ALS_Array_Index;                      // ALS Filter Array Index
        public UInt16[] C0Data_Array;                    // Optional C0 Data Filter
        public UInt16[] C1Data_Array;                    // Optional C1 Data Filter
        public int Prox_Array_Len;                       // Zero to disable Prox Filtered Data
        /// <summary>
        /// Must stay below Prox_Array_Len.
        /// </summary>
        public int Prox_Array_Index;                     // Prox Filter Array Index
        public UInt16[] Prox_Array;                      // Optional Prox Data Filter
    }
}
