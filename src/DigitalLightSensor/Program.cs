/*
 * Starts the Windows Forms app: enables visual styles, builds the device manager form, runs its
 * startup routine, then runs the message loop on it.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    static class Program
    {
        public static cDLS_Device_Mgr_FORM GUIMgr;
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            GUIMgr = new cDLS_Device_Mgr_FORM();
            // Startup runs before Application.Run, so it finishes before the form is shown.
            GUIMgr.cPELNEZA_Device_Mgr_Startup();
            Application.Run(GUIMgr);
        }
        public static string myDevicePathName;
    }
}
