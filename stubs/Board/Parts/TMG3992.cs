// Stand-in for the TMG3992/TMG3993 on the emulated MB2 board: 8-bit register addresses
// 0x80-0xFF, clear/red/green/blue at 0x94-0x9B and an 8-bit proximity at 0x9C following the
// board's light level and target distance. Gesture data reaches the host through the board's
// interrupt queue (MB2Board, Gesture).
namespace Stubs.Board.Parts
{
    public class TMG3992 : EmulatedSensor
    {
        public TMG3992(byte id, byte rev)
        {
            Regs[0x92] = id;        // ID (>>2 = 0x27 TMG3992, 0x2A TMG3993)
            Regs[0x91] = rev;       // REVID
        }

        protected override bool ReadOnly(int reg) { return reg >= 0x91 && reg <= 0x9C; }

        protected override void Measure()
        {
            MeasureAlsProx(0x80, 2.78, new[] { 1, 4, 16, 64 }, 0.00318, new[] { 100, 40, 35, 25 }, 0x9C, 255);
        }

        public override void Write(int reg, byte value)
        {
            if (reg >= 0xE5 && reg <= 0xE7) Regs[0x93] &= 0xCF;   // interrupt clears
            else base.Write(reg, value);
        }
    }
}
