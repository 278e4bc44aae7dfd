// Stand-in for a light-to-voltage sensor (TSL12S, TSL257 ...) wired to the A/D input of an MB2
// port: while the board's A/D runs, each read of the interrupt queue finds the samples taken
// since, as many as were asked for: the sensor's output (4 mV per lux, at most 3.2 V) converted
// against 3.3 V at the resolution the A/D was given (parameter 0: 10 bits as two bytes, low byte
// first, else 8 bits), with one count of noise.
using System;
using System.Collections.Generic;

namespace Stubs.Board.Parts
{
    public static class Libs_LTV
    {
        private static readonly Random noise = new Random(1);

        public static void Queue_AtoD(MB2Board b, List<byte> queue, int bytes)
        {
            bool tenBits = b.AtoDParams[0] == 10;
            int full = tenBits ? 1023 : 255;
            double volts = Math.Min(3.2, b.Lux * 0.004);
            for (int n = 0; n + (tenBits ? 2 : 1) <= bytes; n += tenBits ? 2 : 1)
            {
                int count = Math.Max(0, Math.Min(full, (int)Math.Round(volts / 3.3 * full) + noise.Next(-1, 2)));
                queue.Add((byte)count);
                if (tenBits) queue.Add((byte)(count >> 8));
            }
        }
    }
}
