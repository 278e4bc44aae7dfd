/*
 * Gesture vocabulary codes, from Waiting (0) to Not_Defined (20).
 */
namespace lanvoVel.APIStructures
{
    public enum sGestureLanguage
    {
        Waiting = 0,
        Started = 1,


        /// <summary>
        /// Each crossing and its reverse sit at an even value and the odd value after it, so within
        /// 2 to 9, XOR with 1 gives the reverse; for example, 4 ^ 1 = 5 (Cross_W_E).
        /// </summary>
        Cross_N_S = 2,
        Cross_S_N = 3,
        
        Cross_E_W = 4,
        Cross_W_E = 5,
        
        Cross_NE_SW = 6,
        Cross_SW_NE = 7,
        
        Cross_NW_SE = 8,
        Cross_SE_NW = 9,

        Tap_N = 10,
        Tap_S = 11,
        Tap_E = 12,
        Tap_W = 13,

        Button_N = 14,
        Button_S = 15,
        Button_E = 16,
        Button_W = 17,

        Button_Held = 18,
        Button_Released = 19,

        Not_Defined = 20
    }
}
