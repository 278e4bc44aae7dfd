// Stand-in for the CM36653 colour and proximity sensor on the emulated MB2 board (address 0x60):
// 16-bit registers at command codes, written as code, low byte, high byte and read back low byte
// first: CS_CONF 0x00 (shut down bit 0, RGBW_IT 5:4), ALS thresholds 0x01/0x02, PS_CONF 0x03
// (shut down bit 0, PS_IT 5:4, LED_I 12:10), PS_THD 0x05, PS_CANC 0x06, PS data 0x07, red, green,
// blue, white 0x08-0x0B, INT_FLG 0x0C (cleared by reading it), ID 0x0D. The colour words follow
// the board's light level (lux = white x 0.176 x 1.39702 at the 80 ms code, each code doubling
// the time) and the proximity word the target distance.
using System;

namespace Stubs.Board.Parts
{
    public class Libs_CM36653 : EmulatedSensor
    {
        private static readonly double[] colour = { 0.57, 0.95, 0.475, 1.0 };   // R, G, B share of white
        private readonly ushort[] words = new ushort[16];

        public Libs_CM36653()
        {
            Address = 0x60;
            words[0x0D] = 0x0053;
        }

        public override void I2CWrite(byte[] data, int len)
        {
            if (len == 0) return;
            Pointer = data[0] & 0x0F;
            if (len >= 3 && Pointer < 0x07) words[Pointer] = (ushort)(data[1] | data[2] << 8);
        }

        public override void I2CRead(byte[] data, int len)
        {
            int reg = Pointer & 0x0F;
            ushort w = words[reg];
            if (reg == 0x07) w = (words[0x03] & 0x01) != 0 ? (ushort)0 : Proximity(1 + ((words[0x03] >> 4) & 0x03), 1 + ((words[0x03] >> 10) & 0x07), 4095);
            else if (reg >= 0x08 && reg <= 0x0B) w = Colour(reg - 0x08);
            else if (reg == 0x0C) words[0x0C] = 0;
            for (int i = 0; i < len; i++) data[i] = (byte)(i % 2 == 0 ? w : w >> 8);
        }

        private ushort Colour(int ch)
        {
            if ((words[0x00] & 0x01) != 0) return 0;
            double white = Lux / (0.176 * 1.39702) * (1 << ((words[0x00] >> 4) & 0x03));
            return (ushort)Math.Min(65535, white * colour[ch]);
        }
    }
}
