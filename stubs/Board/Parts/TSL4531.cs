// Stand-in for the TSL4531 on the emulated MB2 board: command-byte registers, CONTROL 0x00 (the
// two mode bits only), CONFIG 0x01 (time 400/200/100 ms in bits 1:0), ID 0x0A, DATA at 0x04/0x05
// in lux divided by the time factor (1/2/4), following the board's light level.
namespace Stubs.Board.Parts
{
    public class TSL4531 : CommandSensor
    {
        public TSL4531()
        {
            Regs[0x0A] = 0x80;      // ID, its top nibble set from the address below
        }

        protected override bool ReadOnly(int reg) { return reg == 0x04 || reg == 0x05 || reg == 0x0A; }

        public override void Write(int reg, byte value)
        {
            if (reg == 0x00) value &= 0x03;
            base.Write(reg, value);
        }

        public override byte Read(int reg)
        {
            // TSL45317/45315 answer at 0x29, TSL45313/45311 at 0x39; the name's digit picks the variant.
            if (reg == 0x0A)
            {
                char v = PartName.Length > 7 ? PartName[7] : (Address == 0x39 ? '3' : '7');
                return v == '7' ? (byte)0x80 : v == '3' ? (byte)0x90 : v == '5' ? (byte)0xA0 : (byte)0xB0;
            }
            return base.Read(reg);
        }

        protected override void Measure()
        {
            if ((Regs[0x00] & 0x03) == 0) return;
            int t = Regs[0x01] & 0x03;
            int factor = t == 0 ? 1 : t == 1 ? 2 : 4;
            double data = Lux / factor;
            SetWord(0x04, (ushort)(data > 65535 ? 65535 : data));
        }
    }
}
