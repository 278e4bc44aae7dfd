/*
 * Declares, within the form class, a shared length value of 8 and a value-type record holding a
 * push flag, an active switch number and two long start times.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Timers;

#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable CS0219 // Variable is assigned but its value is never used

namespace DigitalLightSensor
{
    public partial class cTSL2771_FORM : Form, IChildClosing
    {
        #region constants and structs

        /// <summary>
        /// Static but not const, so any code in the class can reassign it at run time.
        /// </summary>
        static int OFFSET_ARRAY_LENGTH = 8;


        /// <summary>
        /// As a struct, this is copied on assignment, so changing a copy's fields leaves the
        /// original unchanged.
        /// </summary>
        public struct sSwitchStates
        {
            public bool
                push_started;
            public int
                active_switch;
            public long
                push_start_time;
            public long
                held_start_time;
        }

        #endregion
    }
}
