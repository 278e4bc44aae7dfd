// Stand-in for the TCS3790 family parts (TCS3790/3490, TMD3790, TCS3400, TMG3990) on the
// emulated MB2 board: 8-bit register addresses 0x80-0xFF, clear/red/green/blue at 0x94-0x9B and
// proximity at 0x9C following the board's light level and target distance.
namespace Stubs.Board.Parts
{
    public class TCS3790 : EmulatedSensor
    {
        public TCS3790(byte id, byte rev)
        {
            Regs[0x92] = id;        // ID (>>2: 0x21 TCS/TMD, 0x24 TCS3400, 0x25 TMG)
            Regs[0x91] = rev;       // REVID: bits 7:5 the member (1 = 3790, 3 = 3490), bit 4 TMD
        }

        protected override bool ReadOnly(int reg) { return reg >= 0x91 && reg <= 0x9D; }

        protected override void Measure()
        {
            MeasureAlsProx(0x80, 2.78, new[] { 1, 4, 16, 64 }, 0.5, new[] { 100, 40, 35, 25 }, 0x9C, 1023);
        }

        public override void Write(int reg, byte value)
        {
            if (reg >= 0xE5 && reg <= 0xE7) Regs[0x93] &= 0xCF;   // interrupt clears
            else base.Write(reg, value);
        }
    }
}
