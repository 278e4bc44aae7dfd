// Stand-in for the LabJack UD driver's .NET wrapper (LabJack.LabJackUD.LJUD over LabJackUD.dll), which
// needs Windows and a LabJack U3/U6/UE9 on USB. It keeps the level of each digital line that
// ePut(PUT_DIGITAL_BIT) writes, per device handle. Only what PowerSwitch
// (src/DigitalLightSensor/LinearStage.cs) calls is here.
using System.Collections.Generic;

namespace LabJack.LabJackUD
{
    public class LJUD
    {
        public enum IO { PUT_DIGITAL_BIT }

        // Digital lines are given by number, cast to CHANNEL.
        public enum CHANNEL { }

        // Line levels (0 or 1) by handle and line; not part of the driver, lets a test see them.
        public static readonly Dictionary<int, Dictionary<CHANNEL, int>> Lines = new Dictionary<int, Dictionary<CHANNEL, int>>();

        public static void ePut(int handle, IO ioType, CHANNEL channel, double val, int x1)
        {
            lock (Lines)
            {
                if (!Lines.ContainsKey(handle)) Lines[handle] = new Dictionary<CHANNEL, int>();
                if (ioType == IO.PUT_DIGITAL_BIT) Lines[handle][channel] = val != 0.0 ? 1 : 0;
            }
        }
    }
}
