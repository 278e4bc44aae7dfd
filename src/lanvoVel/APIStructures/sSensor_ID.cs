/*
 * Names a sensor part with its port, address and detection flags.
 */
using System;

namespace lanvoVel.APIStructures
{
    public struct sSensor_ID
    {
        public string PartName;
        public byte Port;
        public byte Address;
        public sSensor_Flags Flags;
    };
}
