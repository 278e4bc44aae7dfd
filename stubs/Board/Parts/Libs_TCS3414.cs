// Stand-in for the TCS3414 colour sensor on the emulated MB2 board (at a probe address, 0x39):
// command-byte registers, CONTROL 0x00 (POWER bit 0, ADC_EN bit 1, ADC_VALID bit 4), TIMING 0x01
// (mode 0: param 0/1/2 = 12/100/400 ms), INTERRUPT 0x02, INT SOURCE 0x03, ID 0x04, GAIN 0x07
// (gain 5:4 = x1/x4/x16/x64, prescaler 2:0 divides by 2^n), thresholds 0x08-0x0B, 0x0F (reads
// 0x08), green, red, blue and clear words from 0x10 following the board's light level.
using System;

namespace Stubs.Board.Parts
{
    public class Libs_TCS3414 : CommandSensor
    {
        private static readonly int[] gains = { 1, 4, 16, 64 };
        private static readonly double[] colour = { 0.35, 0.3, 0.25, 1.0 };   // G, R, B, clear

        public Libs_TCS3414()
        {
            Address = 0x39;
            Regs[0x04] = 0x10;
            Regs[0x0F] = 0x08;
        }

        protected override bool ReadOnly(int reg) { return reg == 0x04 || reg == 0x0F || (reg >= 0x10 && reg <= 0x17); }

        protected override void Measure()
        {
            Regs[0x00] &= 0xEF;
            if ((Regs[0x00] & 0x03) != 0x03) return;
            int param = Regs[0x01] & 0x0F;
            double ms = (Regs[0x01] & 0x30) == 0 && param <= 2 ? new[] { 12, 100, 400 }[param] : 500;
            double gain = gains[(Regs[0x07] >> 4) & 0x03] / (double)(1 << (Regs[0x07] & 0x07));
            for (int i = 0; i < 4; i++)
                SetWord(0x10 + 2 * i, Counts(Lux * colour[i], gain, ms, 0.1, 65535));
            Regs[0x00] |= 0x10;
        }
    }
}
