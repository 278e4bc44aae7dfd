namespace lanvoVel.APIStructures
{
    /// <summary>
    /// Gesture calibration and detection state; a default value starts at tStart_CalOff with no DC
    /// offsets valid.
    /// </summary>
    public struct s_draderex_APP_Gesture_DD_Setup
    {
        // Mandatory Values
        public sCalOffsetStates CalOffsetState;

        /// <summary>
        /// Stays false until calibration runs without a remote present.
        /// </summary>
        public bool Prox_DC_OK;                               // Set to true in calibration when remote NOT detected
        public bool Gesture_DC_OK;                            // Set to true in calibration when remote NOT detected
        public bool Hidden_Data;                              // set to true to instruct Masked data
        public bool Hidden_Data_Enable;
        public bool HUB_Offset_Reg_Cal_Enable;

        /// <summary>
        /// Forces the offset registers to be recalculated when calibration starts.
        /// </summary>
        public bool Recal_POffset_Register;                   // TRUE to force the offset registers to be recalculated at start of calibration
        public bool Recal_GOffset_Register;

        /// <summary>
        /// The names carry the filter scale: Slow200 and Fast10 are scaled by 200 and 10; the plain
        /// fields hold the working values.
        /// </summary>
        public sNSEW NSEW_DCOffset_Slow200;
        public sNSEW NSEW_DCOffset_Fast10;
        public sNSEW NSEW_DCOffset_Slow;
        public sNSEW NSEW_DCOffset_Fast;

        /// <summary>
        /// Scaled by 10, so 10 means 1.0.
        /// </summary>
        public int Fast_Thresh_Filter10;                      // 1.0 -> 0.1% in 10x resolution
        public int Med_Thresh_Filter50;                       // 0.5 -> 0.1% in 10x resolution
        public int Slow_Thresh_Filter200;                     // 0.2 -> 0.1% in 10x resolution

        public int Stdev_Filter100_10;                        // 10.0% in 10x resolution
        /// <summary>
        /// The derived values below are what the filters actually use; the scaled values above are
        /// the stored settings.
        /// </summary>
        public int Fast_Thresh_Filter;                        // loaded value above converted to % scale (/1000)
        public int Med_Thresh_Filter;                         // loaded value above converted to % scale (/1000)
        public int Slow_Thresh_Filter;                        // loaded value above converted to % scale (/1000)
        public int Stdev_Filter100;                           // loaded value above converted to % scale (/1000)
        public int Stdev_Default100;                          // loaded value above converted to % scale (/1000)

        public bool Print_Raw_Gesture_State;                  // For debugging purposes, allow state to be viewed
        public bool Print_Threshold_Filter_Activity;          // For debugging purposes, send filter activity to host
        public bool Print_Startup_Activity;                   // For debugging purposes, view activity during initial state

        /// <summary>
        /// Current step of the raw packet state machine.
        /// </summary>
        public sRawDataStates Raw_Data_State;                 // raw data depacketization states

        public int State_Count;

        public sNSEW NSEW_Offset;
        /// <summary>
        /// Scaled by 10, so 25 means 2.5 standard deviations.
        /// </summary>
        public int NumStdevs10;                               // 10x Current Setting
        public int Exit_Factor10;                             // 10x Current Setting
        /// <summary>
        /// Bytes, so targets range from 0 to 255 counts.
        /// </summary>
        public byte Lo_Target;                                // Chip Testing (min Count)
        public byte Hi_Target;                                // (max)

        public bool GestureAutoCal;
        public int Prox_Baseline10;
        public int Prox_Baseline_to_Threshold10;
        /// <summary>
        /// Entry and exit thresholds are kept separate so the state does not chatter at one level.
        /// </summary>
        public byte Prox_Entry_Threshold;                     // to Gesture State
        public byte Prox_Exit_Threshold;                      // back to Begin State
        public byte Gesture_Exit_Threshold;                      // back to Begin State
    }
}
