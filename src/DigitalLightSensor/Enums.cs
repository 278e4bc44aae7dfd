/*
 * Small shared types: actuator motion status and command enums, a callback invoked with a closing
 * child form, a power-supply and lux-meter choice, and colour-gamut points.
 */
namespace DigitalLightSensor
{
    internal enum ActuatorStatus
    {
        MOVING = 0,
        STOPPED = 1
    }

    internal enum ActuatorStates
    {
        MOVE = 0,
        STOP = 1
    }
    internal interface IChildClosing
    {
        void SetChildClosingNotifier(DigitalLightSensor.ChildClosingNotifier notifier);
    }
    public delegate void ChildClosingNotifier(System.Windows.Forms.Form frm);
    public enum SupportedPowerSupply
    {
        PCR_LA
    }
    public enum Lux_Meter_Type
    {
        CL200,
        T10
    }
    public struct sXYZ
    { 
        public double x, y, z;
    }

    /// <summary>
    /// sGamut holds one sXYZ point each for red, green, blue and white.
    /// </summary>
    public struct sGamut
    {
        public sXYZ R, G, B, W;
    }
}
