using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cTCS3790_FORM : System.Windows.Forms.Form, IChildClosing
    {
        /// <summary>
        /// Event types the APP passes to Event_Callback.
        /// </summary>
        private enum Event_Type
        {
            ALS_INT = 0,
            PRX_INT = 1,
            PRX_SAT = 2
        }

        private TabPage tabMobeamTest = new TabPage();
    }
}
