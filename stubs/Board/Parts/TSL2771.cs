// Stand-in for the TSL2771 family parts (TSL2771/2571/2671, TMD2771/2671, TSL2772/2572/2672) on
// the emulated MB2 board: command-byte registers 0x00-0x1F, ALS channels C0/C1 at 0x14/0x16 and
// proximity at 0x18 following the board's light level and target distance.
namespace Stubs.Board.Parts
{
    public class TSL2771 : CommandSensor
    {
        public TSL2771(byte id)
        {
            Regs[0x12] = id;        // ID
            Regs[0x11] = 0x00;      // REV: A
        }

        protected override bool ReadOnly(int reg) { return reg >= 0x11 && reg <= 0x19; }

        protected override void Measure()
        {
            MeasureAlsProx(0x00, 2.72, new[] { 1, 8, 16, 120 }, 1 / 26.5, new[] { 100, 25 }, 0x18, 1023);
        }

        /// <summary>Interrupt clear (5 proximity, 6 ALS, 7 both).</summary>
        protected override void SpecialFunction(int function)
        {
            if (function == 5) Regs[0x13] &= 0xDF;
            if (function == 6) Regs[0x13] &= 0xEF;
            if (function == 7) Regs[0x13] &= 0xCF;
        }
    }
}
