// Stand-in for the CM36651 colour and proximity sensor on the emulated MB2 board: the colour part
// at A (0x18) with command registers CONF1 0x00 (shut down bit 0, ALS_INT_EN bit 1), CONF2 0x01,
// thresholds 0x02-0x05 and CONF3 0x06 (R/G/B/W integration codes 7:6, 5:4, 3:2, 1:0); a read
// at command code 0-3 gives the red, green, blue or white word, low byte first. The proximity part
// at A+1: CONF1 0x00 (shut down bit 0, PS_INT_EN bit 1, PS_IT 5:4), THD 0x01, CANC 0x02, CONF2
// 0x03; a read gives the proximity byte. The SMBus alert response address 0x0C gives the address
// (shifted left) of the part whose interrupt is pending and clears it, or reads high when none is.
// The words follow the board's light level (lux = white x 0.18 x 1.39702 at the 80 ms code, each
// code doubling the time) and the proximity byte the target distance.
using System;

namespace Stubs.Board.Parts
{
    public class Libs_CM36651 : Libs_Part
    {
        private static readonly double[] colour = { 0.57, 0.95, 0.475, 1.0 };   // R, G, B share of white
        private readonly byte[] cs = new byte[8], ps = new byte[4];
        private int pointer;

        static Libs_CM36651()
        {
            MB2Board.Configured += b => AddAddresses<Libs_CM36651>(b, p => new[] { p.Address + 1, 0x0C });
        }

        public Libs_CM36651() { Address = 0x18; }

        protected internal override void WriteAt(int role, byte[] data, int len)
        {
            if (len == 0 || role == 2) return;
            if (role == 0) pointer = data[0];
            if (len > 1 && role == 0) cs[data[0] & 0x07] = data[1];
            else if (len > 1) ps[data[0] & 0x03] = data[1];
        }

        protected internal override void ReadAt(int role, byte[] data, int len)
        {
            byte[] b = new byte[2];
            if (role == 0)
            {
                ushort w = Word(pointer & 0x03);
                b[0] = (byte)w; b[1] = (byte)(w >> 8);
            }
            else if (role == 1) b[0] = Prox();
            else b[0] = Alert();
            for (int i = 0; i < len; i++) data[i] = b[i & 1];
        }

        private ushort Word(int ch)
        {
            if ((cs[0x00] & 0x01) != 0) return 0;
            int it = (cs[0x06] >> (6 - 2 * ch)) & 0x03;
            double white = Lux / (0.18 * 1.39702);
            return (ushort)Math.Min(65535, white * colour[ch] * (1 << it));
        }

        private byte Prox()
        {
            if ((ps[0x00] & 0x01) != 0) return 0;
            return (byte)Proximity(1 + ((ps[0x00] >> 4) & 0x03), 1, 255);
        }

        private byte Alert()
        {
            ushort w = Word(3);
            if ((cs[0x00] & 0x02) != 0 && (w > (cs[0x02] << 8 | cs[0x03]) || w < (cs[0x04] << 8 | cs[0x05])))
                return (byte)(Address << 1);
            if ((ps[0x00] & 0x02) != 0 && Prox() > ps[0x01])
                return (byte)((Address + 1) << 1);
            return 0xFF;
        }
    }
}
