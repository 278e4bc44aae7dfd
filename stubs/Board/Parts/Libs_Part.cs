// Stand-in for the I2C parts on the emulated MB2 board that answer at more than one bus address
// (the CM3231's registers are addresses of their own, the CM36651 has a colour and a proximity
// address and answers the SMBus alert response address): the part itself sits at its address of
// the setting, and a Libs_PartAddress at each other address hands its transfers to the part.
using System;

namespace Stubs.Board.Parts
{
    public abstract class Libs_Part : EmulatedSensor
    {
        public override void I2CWrite(byte[] data, int len) { WriteAt(0, data, len); }

        public override void I2CRead(byte[] data, int len) { ReadAt(0, data, len); }

        /// <summary>One write transfer at the part's address (role 0) or its other address role 1, 2 ...</summary>
        protected internal abstract void WriteAt(int role, byte[] data, int len);

        /// <summary>One read transfer at the part's address (role 0) or its other address role 1, 2 ...</summary>
        protected internal abstract void ReadAt(int role, byte[] data, int len);

        /// <summary>Puts the other addresses of each part of type T on a new board beside it, on its port.</summary>
        protected static void AddAddresses<T>(MB2Board b, Func<T, int[]> addresses) where T : Libs_Part
        {
            for (int port = 1; port <= 3; port++)
                for (int a = 0; a < 0x80; a++)
                {
                    T part = b.GetSensor(port, a) as T;
                    if (part == null) continue;
                    int[] at = addresses(part);
                    for (int i = 0; i < at.Length; i++)
                        if (b.GetSensor(port, at[i]) == null)
                            b.AddSensor(port, at[i], new Libs_PartAddress { Part = part, Role = i + 1, PartName = part.PartName });
                }
        }
    }

    public class Libs_PartAddress : EmulatedSensor
    {
        public Libs_Part Part;
        public int Role;

        public override void I2CWrite(byte[] data, int len) { Part.WriteAt(Role, data, len); }

        public override void I2CRead(byte[] data, int len) { Part.ReadAt(Role, data, len); }
    }
}
