// Stand-in for the TCS3772 family parts (TCS3772/3472, TCS3771/3471, TMD3782) on the emulated
// MB2 board: command-byte registers 0x00-0x1F, clear/red/green/blue at 0x14-0x1B and proximity
// at 0x1C following the board's light level and target distance.
namespace Stubs.Board.Parts
{
    public class TCS3772 : CommandSensor
    {
        /// <summary>Clear counts per lux and ms at 1x: with the screens' default lux coefficients
        /// (CalArray green row, DGF; TMD3782 its own) the computed lux is the board's light.</summary>
        private readonly double countsPerLuxMs;

        public TCS3772(byte id)
        {
            Regs[0x12] = id;        // ID
            Regs[0x11] = 0x00;      // REV: A
            countsPerLuxMs = id == 0x60 ? 0.0088 : 0.011;
        }

        protected override bool ReadOnly(int reg) { return reg >= 0x11 && reg <= 0x1D; }

        protected override void Measure()
        {
            MeasureAlsProx(0x00, 2.4, new[] { 1, 4, 16, 60 }, countsPerLuxMs, new[] { 100, 40, 35, 25 }, 0x1C, 1023);
        }

        protected override void SpecialFunction(int function)
        {
            if (function == 5) Regs[0x13] &= 0xDF;
            if (function == 6) Regs[0x13] &= 0xEF;
            if (function == 7) Regs[0x13] &= 0xCF;
        }
    }
}
