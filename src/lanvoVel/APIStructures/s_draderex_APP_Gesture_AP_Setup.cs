using System;

namespace lanvoVel.APIStructures
{
    /// <summary>
    /// Application-level gesture settings; a default value has Vector_Mode false and every count at
    /// zero.
    /// </summary>
    public struct s_draderex_APP_Gesture_AP_Setup
    {
        // AP Setup-Version or Mandatory Values
        public bool Print_Data_Activity;                      // Used to turn on debugging info
        
        /// <summary>
        /// Only the two named bank sizes are valid; gesture buffers are sized from this value.
        /// </summary>
        public int Array_Length;                              // set to either RAMBANK_1 (210) or RAMBANK_2 (256)        

        public int Gesture_Prox_Max;                          // Prox < MAX required inside New Gesture routine
        /// <summary>
        /// Any array shorter than this cannot hold a gesture.
        /// </summary>
        public int Gesture_Prox_Length;                       // Arrays must be at least this long

        public int Prox_Max;

        // For Recording Gestures in ADFW_Poll() routine
        public int Long_First_Time_Inc;
        public int Long_Time_Inc;
        public int Max_Long_Count;

        // Vector Mode (050405)
        public bool Vector_Mode;
        /// <summary>
        /// Scaled by 10, so 9 means 90 percent.
        /// </summary>
        public int Runt_Factor10;                             // 90% NSEW Gesture must be fast to be detected
        /// <summary>
        /// Per-direction gain scaled by 100, so 100 leaves a direction unchanged.
        /// </summary>
        public sNSEW NSEW_Scale100;                           // To match Click PCB sensitivity
        /// <summary>
        /// Per-direction filter factor scaled by 1000.
        /// </summary>
        public sNSEW NSEW_Scale_Filter1000;

            // Gesture Threshold Engine
        public int Runt_Threshold;
        public int Button_Threshold;
    }
}
