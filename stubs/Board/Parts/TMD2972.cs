// Stand-in for the TMD2972 on the emulated MB2 board: 8-bit register addresses 0x80-0xFF,
// ALS channels C0/C1 at 0x94/0x96 and proximity at 0x98 following the board's light level and
// target distance.
namespace Stubs.Board.Parts
{
    public class TMD2972 : EmulatedSensor
    {
        public TMD2972(byte id, byte rev)
        {
            Regs[0x92] = id;        // ID (>>2 = 0x2C)
            Regs[0x91] = rev;       // REVID
            Regs[0xA1] = 0x10;      // RTIME1, set on a programmed module (the screen only reads it)
        }

        protected override bool ReadOnly(int reg) { return reg >= 0x91 && reg <= 0x99; }

        protected override void Measure()
        {
            MeasureAlsProx(0x80, 2.72, new[] { 1, 8, 16, 120 }, 1 / 26.5, new[] { 100, 25 }, 0x98, 1023);
        }

        public override void Write(int reg, byte value)
        {
            if (reg == 0xE5 || reg == 0xE6 || reg == 0xE7) Regs[0x93] &= 0xCF;   // interrupt clears
            else base.Write(reg, value);
        }
    }
}
