// Stand-in for the TCS3790 family parts (TCS3790/3490, TMD3790, TCS3400, TMG3990) on the
// emulated MB2 board: 8-bit register addresses 0x80-0xFF, clear (or IR)/red/green/blue at
// 0x94-0x9B and an 8-bit proximity at 0x9C following the board's light level and target distance.
namespace Stubs.Board.Parts
{
    public class TCS3790 : EmulatedSensor
    {
        /// <summary>Clear counts per lux and ms at 1x: with the screen's default lux coefficients
        /// (CalArray green row, DGF; TCS3490 and TCS3400 their own) the computed lux is the board's light.</summary>
        private readonly double countsPerLuxMs;

        public TCS3790(byte id, byte rev)
        {
            Regs[0x92] = id;        // ID (>>2: 0x21 TCS/TMD, 0x24 TCS3400, 0x25 TMG)
            Regs[0x91] = rev;       // REVID: bits 7:5 the member (1 = 3790, 3 = 3490), bit 4 TMD
            countsPerLuxMs = id == 0x90 || rev >> 5 == 3 ? 0.0081 : 0.009;
        }

        protected override bool ReadOnly(int reg) { return reg >= 0x91 && reg <= 0x9D; }

        protected override void Measure()
        {
            MeasureAlsProx(0x80, 2.78, new[] { 1, 4, 16, 64 }, countsPerLuxMs, new[] { 100, 40, 35, 25 }, 0x9C, 255);
            // Bit 7 of 0xC0 puts the IR diode on the clear channel: it reads the IR share of the light.
            if ((Regs[0xC0] & 0x80) != 0 && (Regs[0x80] & 0x03) == 0x03) SetWord(0x94, (ushort)((Regs[0x94] | Regs[0x95] << 8) * 20 / 100));
        }

        public override void Write(int reg, byte value)
        {
            if (reg >= 0xE5 && reg <= 0xE7) Regs[0x93] &= 0xCF;   // interrupt clears
            else base.Write(reg, value);
        }
    }
}
