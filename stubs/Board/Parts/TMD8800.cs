// Stand-in for the TMD8800 on the emulated MB2 board: 8-bit register addresses holding 16-bit
// little-endian registers, ID 0x12 (0x7_), CONTROL 0x00 (PON, PRX_EN, ALS_EN, LUX_EN), the lux
// word at 0x80, proximity at 0x82 and channels A/B at 0xA8/0xAA following the board's light
// level, target distance and the ALS time and gain of 0x02; memory reads through MemCmd 0x36.
namespace Stubs.Board.Parts
{
    public class TMD8800 : EmulatedSensor
    {
        private readonly byte[] ram = new byte[0x1000];     // the memory above the registers (RAM blocks)
        private int memAddr = -1;

        public TMD8800(byte id)
        {
            Regs[0x12] = id;
        }

        /// <summary>MemCmd 0x36 with a 16-bit address points the next read at that memory address (below
        /// 0x100 the registers); any other write goes to the registers.</summary>
        public override void I2CWrite(byte[] data, int len)
        {
            memAddr = len == 3 && data[0] == 0x36 ? data[1] | (data[2] << 8) : -1;
            if (memAddr < 0) base.I2CWrite(data, len);
        }

        public override void I2CRead(byte[] data, int len)
        {
            if (memAddr < 0) { base.I2CRead(data, len); return; }
            Measure();
            for (int i = 0; i < len; i++, memAddr++)
                data[i] = memAddr < 0x100 ? Read(memAddr) : ram[memAddr & 0xFFF];
        }

        protected override bool ReadOnly(int reg) { return reg == 0x80 || reg == 0x81 || reg == 0x82 || reg == 0x83 || (reg >= 0xA8 && reg <= 0xAB); }

        protected override void Measure()
        {
            int control = Regs[0x00];
            if ((control & 0x01) == 0) return;
            int alsCntrl = Regs[0x02] | (Regs[0x03] << 8);
            double time_ms = ((alsCntrl >> 8) & 0x0F) * 50;                 // Atime, 50 ms a step
            double gain = (alsCntrl & 0x8000) != 0 ? 1 / 6.0 : new[] { 1, 8, 16, 128 }[(alsCntrl >> 13) & 0x03];  // ALS reduce, Again
            if ((control & 0x04) != 0)
            {
                ushort a = Counts(Lux, gain, time_ms, 0.2, 65535);
                SetWord(0xA8, a);
                SetWord(0xAA, (ushort)(a / 4));
            }
            if ((control & 0x08) != 0)
                SetWord(0x80, (ushort)(Lux > 65535 ? 65535 : Lux));
            if ((control & 0x02) != 0)
            {
                int prx = Regs[0x04] | (Regs[0x05] << 8);
                SetWord(0x82, Proximity(((prx >> 8) & 0x1F) + 1, (4 - ((prx >> 6) & 0x03)) / 4.0, 1023));
            }
        }
    }
}
