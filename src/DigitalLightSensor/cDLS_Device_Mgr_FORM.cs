// PLACEHOLDER, to be replaced by the real main window (issue 2).
using System.Windows.Forms;
namespace DigitalLightSensor
{
    public partial class cDLS_Device_Mgr_FORM : Form
    {
        public void cPELNEZA_Device_Mgr_Startup() { }
    }
}
