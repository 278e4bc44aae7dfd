/*
 * Declares a nested delegate type for void methods taking one string.
 */
using System.Windows.Forms;
using LabJack.LabJackUD;


namespace DigitalLightSensor
{
    public partial class cTCS3772_FORM: Form, IChildClosing
    {
        /// <summary>
        /// Outside this class the type is named cTCS3772_FORM.Display_Error_Msg.
        /// </summary>
        public delegate void Display_Error_Msg(string str);
    }
}
