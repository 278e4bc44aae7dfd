// Stand-in for the TSL2581 family parts (TSL2580/2581/2583) on the emulated MB2 board:
// command-byte registers, CONTROL 0x00 (POWER, ADC_EN, ADC_VALID bit 4), TIMING 0x01, ANALOG 0x07
// (gain 1/8/16/111), ID 0x12, ID2 0x1E, DATA0/DATA1 at 0x14/0x16 following the board's light
// level and the time and gain written to the part.
using System;

namespace Stubs.Board.Parts
{
    public class TSL2581 : CommandSensor
    {
        private static readonly int[] gains = { 1, 8, 16, 111 };

        public TSL2581(byte id, byte id2)
        {
            Regs[0x12] = id;        // ID: 0x9_ TSL2581/2583, 0x8_ TSL2580
            Regs[0x1E] = id2;       // ID2: 0x4_ TSL2581, 0x7_ TSL2583
        }

        protected override bool ReadOnly(int reg) { return (reg >= 0x12 && reg <= 0x17) || reg == 0x1E || reg == 0x1F; }

        protected override void Measure()
        {
            if ((Regs[0x00] & 0x03) != 0x03) return;
            int steps = 256 - Regs[0x01];
            // 0.0357 counts per lux-ms: with CH1 = CH0 / 4 the screen's lux equation reads the board's level back.
            ushort c0 = Counts(Lux, gains[Regs[0x07] & 0x03], steps * 2.72, 0.0357, Math.Min(65535, 1024 * steps));
            SetWord(0x14, c0);
            SetWord(0x16, (ushort)(c0 / 4));
            Regs[0x00] |= 0x10;     // ADC_VALID
        }

        /// <summary>Interrupt clear: drops ADC_INTR.</summary>
        protected override void SpecialFunction(int function)
        {
            Regs[0x00] &= 0xDF;
        }
    }
}
