/*
 * Declares a delegate type taking an error message string.
 */
using System.Windows;
using System.Windows.Forms;

namespace DigitalLightSensor
{  
    public partial class cTCS3790_FORM : System.Windows.Forms.Form, IChildClosing
    {
        public delegate void Display_Error_Msg(string str);
    }
}
