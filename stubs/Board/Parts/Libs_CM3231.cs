// Stand-in for the CM3231 ambient light sensor on the emulated MB2 board. Its registers are bus
// addresses: writing A (0x10) sets the command byte (shut down 0x80, integration time code 6:4,
// reset 0x08, high sensitivity 0x04), writing A+2 the multiplier code (3:2); reading A gives the
// high data byte, A+1 the low one. The count follows the board's light level, the time, the
// multiplier and the sensitivity: lux x ms x multiplier x gain / 15.
using System;

namespace Stubs.Board.Parts
{
    public class Libs_CM3231 : Libs_Part
    {
        private static readonly int[] timeMs = { 800, 400, 266, 200, 133, 100, 80, 66 };
        private static readonly double[] multiplier = { 0.5, 1, 2, 4 };
        private byte command = 0x89, mpy;

        static Libs_CM3231()
        {
            MB2Board.Configured += b => AddAddresses<Libs_CM3231>(b, p => new[] { p.Address + 1, p.Address + 2 });
        }

        public Libs_CM3231() { Address = 0x10; }

        protected internal override void WriteAt(int role, byte[] data, int len)
        {
            if (len == 0) return;
            if (role == 0) command = data[0];
            else if (role == 2) mpy = data[0];
        }

        protected internal override void ReadAt(int role, byte[] data, int len)
        {
            ushort count = 0;
            if ((command & 0x88) == 0)
                count = Counts(Lux, (command & 0x04) != 0 ? 2 : 1, timeMs[(command >> 4) & 0x07] * multiplier[(mpy >> 2) & 0x03], 1 / 15.0, 65535);
            for (int i = 0; i < len; i++)
                data[i] = role == 0 ? (byte)(count >> 8) : role == 1 ? (byte)count : mpy;
        }
    }
}
