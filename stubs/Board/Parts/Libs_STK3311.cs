// Stand-in for the STK3311 ambient light and proximity sensor on the emulated MB2 board (address
// 0x48): 8-bit registers, 16-bit values high byte first. STATE 0x00 (EN_ALS bit 1, EN_PS bit 0),
// PSCTRL 0x01 and ALSCTRL 0x02 (gain 5:4 = x1/x4/x16/x64, time 3:0 = 0.195 ms x 2^n), LEDCTRL
// 0x03, FLAG 0x10 (ALS and PS data ready bits 7, 6), data PS 0x11, ALS 0x13, offset 0x15, IR
// 0x17, product ID 0x3E. The ALS and IR counts follow the board's light level, the PS count the
// target distance.
using System;

namespace Stubs.Board.Parts
{
    public class Libs_STK3311 : EmulatedSensor
    {
        private static readonly int[] gains = { 1, 4, 16, 64 };

        public Libs_STK3311()
        {
            Address = 0x48;
            Regs[0x01] = 0x31; Regs[0x02] = 0x39; Regs[0x03] = 0xFF;
            Regs[0x06] = Regs[0x07] = Regs[0x0A] = Regs[0x0B] = 0xFF;
            Regs[0x3E] = 0x33;
        }

        protected override bool ReadOnly(int reg) { return (reg >= 0x11 && reg <= 0x18) || reg == 0x3E; }

        protected override void Measure()
        {
            byte flag = (byte)(Regs[0x10] & 0x3F);
            if ((Regs[0x00] & 0x02) != 0)
            {
                ushort als = Counts(Lux, gains[(Regs[0x02] >> 4) & 0x03], 0.195 * (1 << (Regs[0x02] & 0x0F)), 0.01, 65535);
                SetBE(0x13, als);
                SetBE(0x17, (ushort)(als / 5));
                flag |= 0x80;
            }
            if ((Regs[0x00] & 0x01) != 0)
            {
                SetBE(0x11, Proximity(1 << (Regs[0x01] & 0x0F), gains[(Regs[0x01] >> 4) & 0x03], 65535));
                flag |= 0x40;
            }
            Regs[0x10] = flag;
        }

        private void SetBE(int reg, ushort value)
        {
            Regs[reg] = (byte)(value >> 8);
            Regs[reg + 1] = (byte)value;
        }
    }
}
