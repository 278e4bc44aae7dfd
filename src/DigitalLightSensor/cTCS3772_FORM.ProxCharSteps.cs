namespace DigitalLightSensor
{
    public partial class cTCS3772_FORM : System.Windows.Forms.Form, IChildClosing
    {
        // Steps of the air-gap prox characterisation: free air, then glass, then commit or discard.
        // buttonEnable(0) enables none of them.
        private const int FREE_AIR_GAP_BUTTON_READY = 1;
        private const int NEXT_ON_TEST_4_GLASS = 2;
        private const int COMMIT_DATA_TO_FILE = 3;
    }
}
