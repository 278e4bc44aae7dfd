// Stand-in for the TSL2591 ("Shark") light sensor on the emulated MB2 board (at a probe address,
// 0x29): command-byte registers, ENABLE 0x00 (PON bit 0, AEN bit 1), CONFIG 0x01 (software reset
// bit 7, gain 5:4 = x1/x24/x384/x9216, time 2:0 = (n + 1) x 100 ms), thresholds 0x04-0x0B,
// PERSIST 0x0C, REV 0x11, ID 0x12, STATUS 0x13 (AVALID bit 0), C0 (full spectrum) and C1 (IR)
// data 0x14 and 0x16 following the board's light level.
using System;

namespace Stubs.Board.Parts
{
    public class Libs_TSL2591 : CommandSensor
    {
        private static readonly int[] gains = { 1, 24, 384, 9216 };

        public Libs_TSL2591()
        {
            Address = 0x29;
            Regs[0x12] = 0x50;
        }

        protected override bool ReadOnly(int reg) { return reg >= 0x11 && reg <= 0x17; }

        public override void Write(int reg, byte value)
        {
            if ((reg & 0xFF) == 0x01 && (value & 0x80) != 0)
            {
                Array.Clear(Regs, 0, 0x11);     // software reset
                return;
            }
            base.Write(reg, value);
        }

        protected override void Measure()
        {
            Regs[0x13] &= 0xFE;
            if ((Regs[0x00] & 0x03) != 0x03) return;
            ushort c0 = Counts(Lux, gains[(Regs[0x01] >> 4) & 0x03], ((Regs[0x01] & 0x07) + 1) * 100, 0.05, 65535);
            SetWord(0x14, c0);
            SetWord(0x16, (ushort)(c0 / 4));
            Regs[0x13] |= 0x01;
        }
    }
}
