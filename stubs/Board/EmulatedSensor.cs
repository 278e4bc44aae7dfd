// Stand-in for one I2C part on the MB2 evaluation board: a register file that the emulated
// board's I2C transfers reach (see MB2Board.cs). The part families are in Parts/.
using System;

namespace Stubs.Board
{
    /// <summary>An I2C part with 8-bit register addresses: the first byte of a write transfer sets
    /// the register pointer, then every byte read or written moves it on by one.</summary>
    public class EmulatedSensor
    {
        public byte[] Regs = new byte[256];
        public MB2Board Board;
        /// <summary>The part name of the setting, e.g. "TMD2972".</summary>
        public string PartName = "";
        /// <summary>The 7-bit I2C address the part answers at.</summary>
        public int Address = 0x39;
        protected int Pointer;
        protected bool AutoIncrement = true;

        public virtual byte Read(int reg) { return Regs[reg & 0xFF]; }

        public virtual void Write(int reg, byte value) { if (!ReadOnly(reg & 0xFF)) Regs[reg & 0xFF] = value; }

        /// <summary>Registers that keep their value when written (ID, revision, status, data).</summary>
        protected virtual bool ReadOnly(int reg) { return false; }

        /// <summary>Brings the data and status registers up to date before they are read.</summary>
        protected virtual void Measure() { }

        /// <summary>One I2C write transfer of len bytes.</summary>
        public virtual void I2CWrite(byte[] data, int len)
        {
            if (len == 0) return;
            Pointer = data[0];
            for (int i = 1; i < len; i++)
                Write(Pointer++ & 0xFF, data[i]);
        }

        /// <summary>One I2C read transfer of len bytes from the register pointer.</summary>
        public virtual void I2CRead(byte[] data, int len)
        {
            Measure();
            for (int i = 0; i < len; i++)
            {
                data[i] = Read(Pointer & 0xFF);
                if (AutoIncrement) Pointer++;
            }
        }

        /// <summary>Counts of an ALS channel: light x gain x time x responsivity, held below full scale.</summary>
        protected static ushort Counts(double lux, double gain, double time_ms, double countsPerLuxMs, int fullScale)
        {
            double c = lux * gain * time_ms * countsPerLuxMs;
            if (c < 0) c = 0;
            return (ushort)(c > fullScale ? fullScale : c);
        }

        /// <summary>A proximity count that grows as the target (Board.DistanceFor) comes closer.</summary>
        protected ushort Proximity(double pulses, double drive, int fullScale)
        {
            double d = Board == null ? 1000 : Board.DistanceFor(this);
            if (d < 1) d = 1;
            double p = pulses * drive * 200000.0 / (d * d + 100.0);
            return (ushort)(p > fullScale ? fullScale : p);
        }

        protected void SetWord(int reg, ushort value)
        {
            Regs[reg & 0xFF] = (byte)(value & 0xFF);
            Regs[(reg + 1) & 0xFF] = (byte)(value >> 8);
        }

        protected double Lux { get { return Board == null ? 0 : Board.Lux; } }

        /// <summary>The ambient light and proximity block shared by the TSL2771-style parts, its
        /// registers from b: ENABLE b (PON, AEN, PEN), ATIME b+1, PPULSE b+0x0E, CONTROL b+0x0F
        /// (PDRIVE 7:6, AGAIN 1:0), STATUS b+0x13 (AVALID, PVALID), data words from b+0x14.</summary>
        protected void MeasureAlsProx(int b, double msPerStep, int[] gains, double countsPerLuxMs, int[] alsRatios, int proxReg, int proxFull)
        {
            byte enable = Regs[b], status = (byte)(Regs[b + 0x13] & ~0x03);
            int steps = 256 - Regs[b + 1];
            int gain = gains[Regs[b + 0x0F] & 0x03];
            if ((enable & 0x03) == 0x03)
            {
                ushort c0 = Counts(Lux, gain, steps * msPerStep, countsPerLuxMs, Math.Min(65535, 1024 * steps));
                for (int i = 0; i < alsRatios.Length; i++)
                    SetWord(b + 0x14 + 2 * i, (ushort)(c0 * alsRatios[i] / 100));
                status |= 0x01;
            }
            if ((enable & 0x05) == 0x05)
            {
                ushort p = Proximity(Regs[b + 0x0E], (4 - (Regs[b + 0x0F] >> 6)) / 4.0, proxFull);
                if (proxFull > 255) SetWord(proxReg, p); else Regs[proxReg] = (byte)p;
                status |= 0x02;
            }
            Regs[b + 0x13] = status;
        }
    }

    /// <summary>A part addressed through a command byte: bit 7 set, bits 6:5 the transfer type
    /// (00 repeated byte, 01 auto-increment, 1x special function), bits 4:0 the register.
    /// A byte without bit 7 is data for the current register.</summary>
    public class CommandSensor : EmulatedSensor
    {
        public override void I2CWrite(byte[] data, int len)
        {
            int i = 0;
            if (len > 0 && (data[0] & 0x80) != 0)
            {
                int type = (data[0] >> 5) & 0x03;
                if (type >= 2) SpecialFunction(data[0] & 0x1F);
                else
                {
                    Pointer = data[0] & 0x1F;
                    AutoIncrement = type == 1;
                }
                i = 1;
            }
            for (; i < len; i++)
            {
                Write(Pointer & 0xFF, data[i]);
                if (AutoIncrement) Pointer++;
            }
        }

        /// <summary>A special-function command (e.g. interrupt clear).</summary>
        protected virtual void SpecialFunction(int function) { }
    }
}
