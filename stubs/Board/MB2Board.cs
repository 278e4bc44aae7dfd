// Stand-in for the MB2 evaluation board (EVM) on USB HID: answers every firmware command that
// cMB2_API_2_2 sends from its own state: versions, I2C ports 1-3 with the emulated parts of
// Parts/ (an absent address reads 0xFF with an OK status), port scan, GPIO bits, LEDs, caliper,
// A/D, interrupt (gesture) queue, firmware variables, gang transfers through the I2C mux, the
// EVM flash list (port 0) and the daughter-board EEPROM lists (ports 1-3).
//
// What sits on the board is one environment variable, DLS_BOARD, read on first use; unset or
// empty = no board attached. Items are separated by ';':
//   1=PART@AA[,PART@AA]  2=...  3=...   parts on I2C port 1..3 at hex address AA (default 39),
//                                        e.g. TMD2972, TSL2771, TMD2771, TSL2772, TCS3772, TMD3782,
//                                        TCS3790, TMG3992, TSL2581, TSL4531, TMD8800 (see PartTable)
//   evm=CODE[,CODE]    codes after the lot number in the EVM flash list (Gesture3, OpticalSwitch8,
//                      AutoTester1, access codes ...); lot=LOT sets entry 0 (default 1104151)
//   eeprom1=TEXT[,TEXT] ... eeprom3=   the daughter-board EEPROM list of port 1..3
//   mux=PART           the part behind each of the 8 mux channels on port 1 (default TMD2771 when
//                      an EVM code is OpticalSwitch8/Gesture3/Gesture4/Track5)
//   lux=250  distance=40 (mm, proximity target and caliper)  gesture=N|S|E|W (a hand at the
//                      distance sweeps over the parts every 3 s in that direction; see the hand)
//   fw=1.0.14  demo=1.1.5 (demo=none: the firmware rejects the demo version command)
// Example: DLS_BOARD="1=TMD2972@39;2=TSL2771@29;3=TCS3772@39;evm=HW=1;lux=250;distance=40"
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Stubs.Hid;
using Stubs.Board.Parts;

namespace Stubs.Board
{
    public class MB2Board : IEmulatedHidDevice
    {
        /// <summary>Part name of the setting -> its emulated part (one class per family in Parts/).</summary>
        public static readonly Dictionary<string, Func<EmulatedSensor>> PartTable =
            new Dictionary<string, Func<EmulatedSensor>>(StringComparer.OrdinalIgnoreCase)
        {
            { "TMD2972", () => new TMD2972(0xB0, 0x00) },
            { "TSL2771", () => new TSL2771(0x00) }, { "TSL2571", () => new TSL2771(0x04) },
            { "TSL2671", () => new TSL2771(0x02) }, { "TMD2771", () => new TSL2771(0x20) },
            { "TMD2671", () => new TSL2771(0x24) }, { "TSL2772", () => new TSL2771(0x30) },
            { "TSL2572", () => new TSL2771(0x34) }, { "TSL2672", () => new TSL2771(0x32) },
            { "TMD2772", () => new TSL2771(0x30) }, { "TMD2672", () => new TSL2771(0x32) },   // + module name in the EEPROM list
            { "TCS3772", () => new TCS3772(0x40) }, { "TCS3472", () => new TCS3772(0x44) },
            { "TCS3771", () => new TCS3772(0x10) }, { "TCS3471", () => new TCS3772(0x1D) },
            { "TMD3782", () => new TCS3772(0x60) },
            { "TCS3790", () => new TCS3790(0x84, 0x20) }, { "TMD3790", () => new TCS3790(0x84, 0x30) },
            { "TCS3490", () => new TCS3790(0x84, 0x60) }, { "TCS3400", () => new TCS3790(0x90, 0x00) },
            { "TMG3990", () => new TCS3790(0x94, 0x00) },
            { "TMG3992", () => new TMG3992(0x9C, 0x00) }, { "TMG3993", () => new TMG3992(0xA8, 0x00) },
            { "TSL2581", () => new TSL2581(0x90, 0x40) }, { "TSL2583", () => new TSL2581(0x90, 0x70) },
            { "TSL2580", () => new TSL2581(0x80, 0x00) },
            { "TSL4531", () => new TSL4531() },
            { "TMD8800", () => new TMD8800(0x70) },
            { "CM3231", () => new Libs_CM3231() }, { "CM36651", () => new Libs_CM36651() }, { "CM36653", () => new Libs_CM36653() }, { "STK3311", () => new Libs_STK3311() }, { "TSL2591", () => new Libs_TSL2591() }, { "TCS3414", () => new Libs_TCS3414() },
        };

        private static MB2Board current;
        private static bool environmentRead;
        private static readonly object configLock = new object();

        /// <summary>The attached board; null when none.</summary>
        public static MB2Board Current { get { return current; } }

        /// <summary>Raised after Configure builds a board (e.g. to hang fixtures on its GPIO).</summary>
        public static event Action<MB2Board> Configured;

        public double Lux = 100;
        public double DistanceMm = 100;
        public string Gesture = "";
        public List<string> EvmList = new List<string>();
        public List<string>[] EepromList = new List<string>[4];
        public Version Firmware = new Version(1, 0, 14);
        public Version Demo = new Version(1, 1, 5);      // null: the demo version command is rejected
        public string EvmText = "MB2 EVM (emulated) Rev 2.0";
        public byte MuxAddress = 0x00;                    // the sensor ID's TI2CMux_Add, never set by the program
        public byte MuxMask = 0x00;
        public EmulatedSensor[] MuxChannels;              // the parts behind the 8 mux channels of port 1

        public event Action<int, int, bool> GpioWritten;  // (port, bit, level) after command 0x21 write
        public Func<int, int, bool?> GpioReadHook;         // (port, bit) -> level; null = stored level

        private readonly Dictionary<int, EmulatedSensor>[] sensors = new Dictionary<int, EmulatedSensor>[4];
        private readonly bool[,] gpioLevel = new bool[6, 16];
        private readonly bool[,] gpioOutput = new bool[6, 16];
        public byte LedColor;
        public string[] LcdLines = new string[4];
        public bool CaliperRunning;
        public readonly byte[] Memory = Enumerable.Repeat((byte)0xFF, 0x10000).ToArray();   // erased flash
        public bool AtoDRunning;
        public readonly uint[] AtoDParams = new uint[8];
        public bool GestureCollecting;
        public byte GestureType;
        public byte HubOffsetCalState;                     // 0 idle, 1 running, 2 done
        private readonly Dictionary<int, ushort>[] firmwareVars = new Dictionary<int, ushort>[4];
        private readonly List<byte> interruptQueue = new List<byte>();
        private byte[] lastMultiRegs = new byte[0];
        private readonly Queue<byte[]> replies = new Queue<byte[]>();

        public MB2Board()
        {
            for (int p = 0; p < 4; p++)
            {
                sensors[p] = new Dictionary<int, EmulatedSensor>();
                EepromList[p] = new List<string>();
                firmwareVars[p] = new Dictionary<int, ushort>();
            }
        }

        public int VendorID { get { return 0x3417; } }
        public int ProductID { get { return 0x0002; } }
        public string DevicePath { get { return @"\\?\hid#vid_3417&pid_0002#mb2#{4d1e55b2-f16f-11cf-88cb-001111000030}"; } }

        #region setting
        /// <summary>Attaches the board that DLS_BOARD describes, once, unless a test configured one first.</summary>
        internal static void AttachFromEnvironment()
        {
            lock (configLock)
            {
                if (!environmentRead) Configure(Environment.GetEnvironmentVariable("DLS_BOARD"));
            }
        }

        /// <summary>Builds the board a DLS_BOARD text describes and attaches it in place of the
        /// current one; null or "" leaves no board attached.</summary>
        public static MB2Board Configure(string setting)
        {
            lock (configLock)
            {
                environmentRead = true;
                if (current != null) EmulatedHid.Detach(current);
                current = null;
                if (string.IsNullOrWhiteSpace(setting)) return null;

                MB2Board b = new MB2Board();
                string lot = "1104151";
                string mux = null;
                foreach (string item in setting.Split(';'))
                {
                    int eq = item.IndexOf('=');
                    if (eq < 0) continue;
                    string key = item.Substring(0, eq).Trim().ToLowerInvariant();
                    string val = item.Substring(eq + 1).Trim();
                    string[] list = val.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
                    switch (key)
                    {
                        case "1": case "2": case "3":
                            foreach (string part in list)
                            {
                                string[] pa = part.Split('@');
                                int addr = pa.Length > 1 ? Convert.ToInt32(pa[1], 16) : 0x39;
                                b.AddSensor(key[0] - '0', addr, NewPart(pa[0]));
                                // A TMD2772/2672 module is the TSL die with its name in the module's EEPROM.
                                if (pa[0].StartsWith("TMD2772") || pa[0].StartsWith("TMD2672"))
                                    b.EepromList[key[0] - '0'].AddRange(new[] { "100000000", pa[0].Substring(0, 7) + (addr == 0x39 ? "1" : "5") + "Ax" + addr.ToString("x") });
                            }
                            break;
                        case "evm": b.EvmList.AddRange(list); break;
                        case "lot": lot = val; break;
                        case "eeprom1": case "eeprom2": case "eeprom3": b.EepromList[key[6] - '0'].AddRange(list); break;
                        case "mux": mux = val; break;
                        case "lux": b.Lux = double.Parse(val, System.Globalization.CultureInfo.InvariantCulture); break;
                        case "distance": b.DistanceMm = double.Parse(val, System.Globalization.CultureInfo.InvariantCulture); break;
                        case "gesture": b.Gesture = val; break;
                        case "fw": b.Firmware = new Version(val); break;
                        case "demo": b.Demo = val.ToLowerInvariant() == "none" ? null : new Version(val); break;
                        default: throw new ArgumentException("DLS_BOARD: unknown item '" + item + "'");
                    }
                }
                b.EvmList.Insert(0, lot);
                if (mux == null && b.EvmList.Any(c => c == "OpticalSwitch8" || c == "Gesture3" || c == "Gesture4" || c == "Track5"))
                    mux = "TMD2771";
                if (mux != null)
                {
                    b.MuxChannels = new EmulatedSensor[8];
                    for (int i = 0; i < 8; i++)
                    {
                        b.MuxChannels[i] = NewPart(mux);
                        b.MuxChannels[i].Board = b;
                    }
                    b.AddSensor(1, 0x23, new EmulatedSensor { PartName = "LED driver" });   // optical switch white LEDs
                }
                Carriage.Attach(b);             // the linear actuator on port 3's GPIO
                current = b;
                EmulatedHid.Attach(b);
                if (Configured != null) Configured(b);
                return b;
            }
        }

        private static EmulatedSensor NewPart(string name)
        {
            Func<EmulatedSensor> make;
            if (!PartTable.TryGetValue(name.Substring(0, Math.Min(7, name.Length)), out make))
                throw new ArgumentException("DLS_BOARD: unknown part '" + name + "'");
            EmulatedSensor s = make();
            s.PartName = name;
            return s;
        }
        #endregion

        public EmulatedSensor GetSensor(int port, int address)
        {
            EmulatedSensor s;
            return port >= 1 && port <= 3 && sensors[port].TryGetValue(address, out s) ? s : null;
        }

        public void AddSensor(int port, int address, EmulatedSensor s)
        {
            s.Board = this;
            s.Address = address;
            sensors[port][address] = s;
        }

        #region HID reports
        public void OutputReport(byte[] report65)
        {
            byte[] reply = Answer(report65);
            lock (replies)
            {
                replies.Enqueue(reply);
                Monitor.PulseAll(replies);
            }
        }

        public bool InputReport(out byte[] report65, int timeoutMs)
        {
            report65 = null;
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            lock (replies)
            {
                while (replies.Count == 0)
                {
                    int left = (int)(end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0 || !Monitor.Wait(replies, left)) return false;
                }
                report65 = replies.Dequeue();
                return true;
            }
        }
        #endregion

        #region firmware
        private byte[] Answer(byte[] tx)
        {
            byte[] rx = new byte[65];
            rx[1] = 0x01;
            rx[2] = tx[2];
            rx[3] = tx[3];
            rx[4] = tx[4];
            bool ok;
            lock (this)
            {
                if (tx[3] == 0x00) ok = System_Command(tx, rx);
                else if (tx[3] >= 0x11 && tx[3] <= 0x14) ok = Port_Command(tx[3] - 0x10, tx, rx);
                else if (tx[3] == 0x20 && tx[4] == 0x00) { LedColor = tx[5]; ok = true; }
                else if (tx[3] == 0x25 && tx[4] < 4) { LcdLines[tx[4]] = Ascii(tx, 5, 59).Split('\0')[0]; ok = true; }
                else if (tx[3] == 0x21) ok = Caliper_Command(tx, rx);
                else if (tx[3] == 0x30 && tx[5] == 0x02 && tx[6] <= 56)
                {
                    int at = tx[7] | (tx[8] << 8);
                    rx[6] = tx[6];
                    for (int i = 0; i < tx[6]; i++) rx[9 + i] = Memory[(at + i) & 0xFFFF];
                    ok = true;
                }
                else if (tx[3] == 0x31 && tx[4] <= 3) ok = List_Command(tx[4] == 0 ? EvmList : EepromList[tx[4]], tx, rx);
                else ok = false;
            }
            if (!ok)
            {
                rx[1] = 0x81;
                rx[3] = 0xFF;
                rx[4] = 0xFF;
            }
            return rx;
        }

        private bool System_Command(byte[] tx, byte[] rx)
        {
            switch (tx[4])
            {
                case 0x00:
                    rx[5] = (byte)Firmware.Major; rx[6] = (byte)Firmware.Minor; rx[7] = (byte)Math.Max(0, Firmware.Build);
                    return true;
                case 0x01:
                    Encoding.ASCII.GetBytes(EvmText.PadRight(26).Substring(0, 26)).CopyTo(rx, 5);
                    return true;
                case 0x02:
                    if (Demo == null) return false;
                    rx[5] = (byte)Demo.Major; rx[6] = (byte)Demo.Minor; rx[7] = (byte)Math.Max(0, Demo.Build);
                    return true;
            }
            return false;
        }

        private bool Port_Command(int port, byte[] tx, byte[] rx)
        {
            if (port == 4 && tx[4] != 0x21) return false;      // device 4: the board LEDs
            switch (tx[4])
            {
                case 0x10:
                case 0x11:
                    {
                        byte[] data = new byte[56];
                        int rlen = Math.Min((int)tx[6], 56), wlen = Math.Min((int)tx[7], 56);
                        Array.Copy(tx, 8, data, 0, wlen);
                        I2C_Transfer(port, tx[5], data, wlen, rlen);
                        Array.Copy(data, 0, rx, 7, Math.Min(rlen, 58));
                        return true;
                    }
                case 0x02:
                    {
                        List<int> found = new List<int>();
                        for (int a = 0; a < 0x80; a++)
                            if (Targets(port, a).Count > 0 || (port == 1 && MuxChannels != null && a == MuxAddress)) found.Add(a);
                        rx[5] = (byte)Math.Min(60, found.Count + 1);
                        for (int i = 0; i < found.Count && 6 + i < 65; i++) rx[6 + i] = (byte)found[i];
                        return true;
                    }
                case 0x20:
                    gpioOutput[port, tx[5] & 0x0F] = tx[6] == 1;
                    return true;
                case 0x21:
                    {
                        int bit = tx[5] & 0x0F;
                        if (tx[6] == 0)
                        {
                            gpioLevel[port, bit] = tx[7] != 0;
                            if (GpioWritten != null) GpioWritten(port, bit, tx[7] != 0);
                        }
                        else
                        {
                            bool? level = GpioReadHook == null ? null : GpioReadHook(port, bit);
                            rx[7] = (byte)((level ?? gpioLevel[port, bit]) ? 1 : 0);
                        }
                        return true;
                    }
                case 0x42:
                    {
                        if (interruptQueue.Count == 0) Fill_Queue(port);
                        int n = Math.Min(Math.Min((int)tx[5], 57), interruptQueue.Count);
                        rx[6] = 0x00;
                        rx[7] = (byte)n;
                        interruptQueue.CopyTo(0, rx, 8, n);
                        interruptQueue.RemoveRange(0, n);
                        return true;
                    }
                case 0x43:
                    AtoDRunning = tx[5] == 1;
                    interruptQueue.Clear();
                    return true;
                case 0x44:
                    if (tx[6] >= AtoDParams.Length) return false;
                    if (tx[5] == 1) AtoDParams[tx[6]] = BitConverter.ToUInt32(tx, 7);
                    else BitConverter.GetBytes(AtoDParams[tx[6]]).CopyTo(rx, 7);
                    return true;
                case 0x47:
                    if (tx[5] != 0 && !GestureCollecting) handEpoch = DateTime.Now;
                    GestureCollecting = tx[5] != 0;
                    if (!GestureCollecting) interruptQueue.Clear();
                    return true;
                case 0x48:
                    GestureType = tx[6];
                    if (tx[5] != 0) interruptQueue.Clear();
                    return true;
                case 0x58:
                    HubOffsetCalState = (byte)(tx[5] != 0 ? 1 : 0);
                    return true;
                case 0x59:
                    rx[5] = HubOffsetCalState;
                    return true;
                case 0x60:
                    return Multi_Register_Command(port, tx, rx);
                case 0x61:
                case 0x62:
                    {
                        int step = tx[4] == 0x61 ? 2 : 3, n = tx[6];
                        if (7 + n * step > 65) return false;
                        for (int i = 0; i < n; i++)
                        {
                            int at = 7 + i * step, index = tx[at];
                            rx[at] = (byte)index;
                            if (tx[5] == 0)
                                firmwareVars[port][index] = step == 2 ? tx[at + 1] : BitConverter.ToUInt16(tx, at + 1);
                            ushort v;
                            firmwareVars[port].TryGetValue(index, out v);
                            rx[at + 1] = (byte)v;
                            if (step == 3) rx[at + 2] = (byte)(v >> 8);
                        }
                        return true;
                    }
                case 0x82:
                case 0x83:
                    return Gang_Command(port, tx, rx);
            }
            return false;
        }

        /// <summary>0x60: a write sets (register, value) pairs on the part last addressed on the port;
        /// a read returns the registers of the last write with their present values.</summary>
        private bool Multi_Register_Command(int port, byte[] tx, byte[] rx)
        {
            int n = tx[6];
            if (n > 29) return false;
            EmulatedSensor s = lastAddressed[port];
            byte[] one = new byte[2];
            if (tx[5] == 0)
            {
                lastMultiRegs = new byte[n];
                for (int i = 0; i < n; i++)
                {
                    lastMultiRegs[i] = tx[7 + 2 * i];
                    if (s != null) { one[0] = tx[7 + 2 * i]; one[1] = tx[8 + 2 * i]; s.I2CWrite(one, 2); }
                }
                return true;
            }
            for (int i = 0; i < n && i < lastMultiRegs.Length; i++)
            {
                rx[7 + 2 * i] = lastMultiRegs[i];
                one[0] = lastMultiRegs[i];
                if (s != null) { s.I2CWrite(one, 1); s.I2CRead(one, 1); } else one[0] = 0xFF;
                rx[8 + 2 * i] = one[0];
            }
            return true;
        }

        private bool Gang_Command(int port, byte[] tx, byte[] rx)
        {
            if (port != 1 || MuxChannels == null || tx[5] != MuxAddress) return false;
            byte mask = tx[6];
            int addr = tx[8];
            byte[] data = new byte[56];
            for (int ch = 0; ch < 8; ch++)
            {
                if ((mask & (1 << ch)) == 0) continue;
                EmulatedSensor s = MuxChannels[ch];
                bool there = s != null && Address_Of(s) == addr;
                if (tx[4] == 0x82)
                {
                    if (there) { Array.Copy(tx, 11, data, 0, Math.Min((int)tx[10], 54)); s.I2CWrite(data, Math.Min((int)tx[10], 54)); }
                }
                else
                {
                    data[0] = 0xFF; data[1] = 0xFF;
                    if (there) { s.I2CWrite(new byte[] { tx[11] }, 1); s.I2CRead(data, 2); }
                    rx[10 + 2 * ch] = data[0];
                    rx[11 + 2 * ch] = data[1];
                }
            }
            return true;
        }

        private bool Caliper_Command(byte[] tx, byte[] rx)
        {
            switch (tx[5])
            {
                case 0x00: rx[6] = 0x01; return true;                      // a caliper is attached
                case 0x01: CaliperRunning = tx[6] == 1; rx[6] = tx[6]; return true;
                case 0x02: BitConverter.GetBytes((int)Math.Round(DistanceMm * 100)).CopyTo(rx, 6); return true;
            }
            return false;
        }

        /// <summary>0x31: read entry, append, erase of a linked list (EVM flash or a port's EEPROM).</summary>
        private bool List_Command(List<string> list, byte[] tx, byte[] rx)
        {
            switch (tx[5])
            {
                case 0x02:
                    {
                        int entry = tx[6];
                        if (entry >= list.Count && !(entry == 0 && list.Count == 0)) return false;
                        string s = entry < list.Count ? list[entry] : "";
                        rx[6] = (byte)entry;
                        rx[7] = (byte)list.Count;
                        rx[8] = (byte)Math.Min(56, s.Length);
                        Encoding.ASCII.GetBytes(s.Length > 56 ? s.Substring(0, 56) : s).CopyTo(rx, 9);
                        return true;
                    }
                case 0x03:
                    {
                        int len = tx[6];
                        if (len > 56 || list.Count >= 254) return false;
                        list.Add(Ascii(tx, 7, len));
                        rx[6] = (byte)len;
                        rx[7] = (byte)list.Count;
                        return true;
                    }
                case 0x04:
                    if (Ascii(tx, 6, 5) != "Erase") return false;
                    list.Clear();
                    return true;
            }
            return false;
        }
        #endregion

        #region I2C bus
        private readonly EmulatedSensor[] lastAddressed = new EmulatedSensor[5];

        /// <summary>The parts that answer at an address of a port: the one on the port itself and
        /// those behind the mux channels that are switched on.</summary>
        private List<EmulatedSensor> Targets(int port, int addr)
        {
            List<EmulatedSensor> t = new List<EmulatedSensor>();
            EmulatedSensor s = GetSensor(port, addr);
            if (s != null) t.Add(s);
            if (port == 1 && MuxChannels != null)
                for (int ch = 0; ch < 8; ch++)
                    if ((MuxMask & (1 << ch)) != 0 && Address_Of(MuxChannels[ch]) == addr) t.Add(MuxChannels[ch]);
            return t;
        }

        private int Address_Of(EmulatedSensor s)
        {
            return s.Address;
        }

        /// <summary>An I2C write of wlen bytes followed by a read of rlen bytes into data.</summary>
        private void I2C_Transfer(int port, int addr, byte[] data, int wlen, int rlen)
        {
            if (port == 1 && MuxChannels != null && addr == MuxAddress)
            {
                if (wlen > 0) MuxMask = data[0];
                for (int i = 0; i < rlen; i++) data[i] = MuxMask;
                return;
            }
            List<EmulatedSensor> t = Targets(port, addr);
            if (t.Count == 0)
            {
                for (int i = 0; i < rlen; i++) data[i] = 0xFF;   // nobody acknowledges: the bus reads high
                return;
            }
            lastAddressed[port] = t[0];
            if (wlen > 0)
                foreach (EmulatedSensor s in t) s.I2CWrite(data, wlen);
            if (rlen > 0) t[0].I2CRead(data, rlen);
        }
        #endregion

        #region interrupt queue
        private byte recordSeq;

        /// <summary>What the firmware collects while the queue is read: A/D samples of the light
        /// level while the A/D runs, else, while gesture collection is on, the records of the
        /// gesture part of the port: colour (type 5) and proximity (type 4) while its gesture
        /// engine is out of the gesture state, gesture datasets (type 1) while it is in. A record
        /// is [length, type, status, data..., sequence, 0] with a 10-byte header and footer around
        /// gesture data.</summary>
        private void Fill_Queue(int port)
        {
            if (AtoDRunning)
            {
                uint res = AtoDParams[0] == 0 ? 10u : AtoDParams[0];
                int max = (1 << (int)Math.Min(res, 16u)) - 1;
                int v = (int)Math.Min(max, Math.Max(0, Lux * 2));
                for (int i = 0; i < 24; i++)
                {
                    interruptQueue.Add((byte)v);
                    if (res > 8) interruptQueue.Add((byte)(v >> 8));
                }
                return;
            }
            if (!GestureCollecting) return;
            if (HubOffsetCalState == 1)
            {
                // The emulated parts need no offset, so the calibration ends at once (type 16).
                Add_Record(new List<byte> { 10, 0x10, 0x00, 0, 0, 0, 0, 0 });
                HubOffsetCalState = 2;
            }
            TMG3992 part = sensors[port].Values.OfType<TMG3992>().FirstOrDefault();
            if (part == null) return;
            if (inGesture && Gesture_Datasets(part)) return;
            byte[] data = new byte[9];
            part.I2CWrite(new byte[] { 0x94 }, 1);
            part.I2CRead(data, 9);
            List<byte> color = new List<byte> { 14, 0x05, 0x20 };
            color.AddRange(data.Take(8));
            color.Add(0);
            Add_Record(color);
            Add_Record(new List<byte> { 10, 0x04, 0x40, data[8], 0, 0, 0, 0 });
            // With PON and GEN set, a proximity above GPENTH (A0) takes the engine into the
            // gesture state; a hand (gesture=) is what it collects there.
            inGesture = !string.IsNullOrEmpty(Gesture) && (part.Regs[0x80] & 0x41) == 0x41 && data[8] > part.Regs[0xA0];
            lastDataset = DateTime.Now;
        }

        private bool inGesture;
        private DateTime lastDataset;
        private const int DatasetMs = 20;

        /// <summary>The datasets (N, S, W, E) the gesture engine took since the last read, one each
        /// DatasetMs, at most the 32 its FIFO holds, four a record. Each diode sees the hand as a
        /// bump of 200 counts over a background of 20 around a point 5 mm to its own side, so the
        /// diode on the side the hand comes from leads and the opposite one lags. Returns false
        /// when the engine leaves the gesture state: the last dataset's diodes that GEXMSK (GCONF1
        /// bits 5:2) leaves in are all below GEXTH (A1).</summary>
        private bool Gesture_Datasets(TMG3992 part)
        {
            DateTime now = DateTime.Now;
            if ((now - lastDataset).TotalMilliseconds > 32 * DatasetMs) lastDataset = now.AddMilliseconds(-32 * DatasetMs);
            List<byte> ds = new List<byte>();
            bool stay = true;
            for (; lastDataset.AddMilliseconds(DatasetMs) <= now; lastDataset = lastDataset.AddMilliseconds(DatasetMs))
            {
                double hx, hy;
                bool near = HandAt(lastDataset.AddMilliseconds(DatasetMs), out hx, out hy);
                stay = false;
                for (int i = 0; i < 4; i++)
                {
                    double dx = hx - (i == 2 ? -5 : i == 3 ? 5 : 0), dy = hy - (i == 0 ? 5 : i == 1 ? -5 : 0);
                    byte v = (byte)(20 + (near ? 200 * Math.Exp(-(dx * dx + dy * dy) / 100) : 0));
                    ds.Add(v);
                    if ((part.Regs[0xA2] & (4 << i)) == 0 && v >= part.Regs[0xA1]) stay = true;
                }
            }
            for (int r = 0; r < ds.Count; r += 16)
            {
                List<byte> rec = new List<byte> { 0, 0x01, 0x14 };
                rec.AddRange(ds.Skip(r).Take(16));
                rec.AddRange(new byte[5]);
                Add_Record(rec);
            }
            inGesture = stay;
            return stay;
        }

        private void Add_Record(List<byte> rec)
        {
            rec.Add(recordSeq++);
            rec.Add(0);
            rec[0] = (byte)rec.Count;
            interruptQueue.AddRange(rec);
        }
        #endregion

        #region the hand
        // gesture=DIR: a hand at DistanceMm sweeps over the board every PassEvery seconds, at
        // HandSpeed from HandRun mm before the part to HandRun mm past it. A part sees it while it
        // is within HandReach of the part's place, else nothing (FarMm).
        private const double PassEvery = 3, HandSpeed = 100, HandRun = 40, HandReach = 15, FarMm = 1000;
        private DateTime handEpoch = DateTime.Now;      // the passes count from here (and from each start of gesture collection)

        /// <summary>The hand's place at a time, in mm east and north of the part; false while it is away.</summary>
        private bool HandAt(DateTime t, out double x, out double y)
        {
            x = y = 0;
            double run = ((t - handEpoch).TotalSeconds % PassEvery - PassEvery) * HandSpeed + HandRun;
            if (string.IsNullOrEmpty(Gesture) || run < -HandRun) return false;
            switch (char.ToUpperInvariant(Gesture[0]))
            {
                case 'N': y = run; break;
                case 'S': y = -run; break;
                case 'E': x = run; break;
                default: x = -run; break;
            }
            return true;
        }

        /// <summary>The distance a part's proximity sees now: DistanceMm, or with gesture= the hand
        /// while it is within reach of the part's place. The hand's line runs over 0,0, where the
        /// part of a port and the mux channels sit, but for the corners of the gesture demo boards,
        /// placed as the demo maps their channels (Set_Gmap4s for Gesture3, else Set_Gmap4 for
        /// Gesture4): right-bottom at 0,0, left-bottom 20 mm west, right-top 20 mm north, left-top
        /// at -20,20. So an E or W hand crosses their bottom row, an N or S hand their right
        /// column, where the demo looks for swipes.</summary>
        public double DistanceFor(EmulatedSensor s)
        {
            double hx, hy;
            if (string.IsNullOrEmpty(Gesture)) return DistanceMm;
            if (!HandAt(DateTime.Now, out hx, out hy)) return FarMm;
            int[] corners = EvmList.Contains("Gesture3") ? new[] { 1, 6, 7, 0 } : EvmList.Contains("Gesture4") ? new[] { 0, 5, 6, 7 } : new int[0];   // lb, rb, rt, lt
            int at = MuxChannels == null ? -1 : Array.IndexOf(corners, Array.IndexOf(MuxChannels, s));
            double dx = hx - (at == 0 || at == 3 ? -20 : 0), dy = hy - (at >= 2 ? 20 : 0);
            return dx * dx + dy * dy < HandReach * HandReach ? Math.Sqrt(DistanceMm * DistanceMm + dx * dx + dy * dy) : FarMm;
        }
        #endregion

        private static string Ascii(byte[] b, int start, int len)
        {
            return Encoding.ASCII.GetString(b, start, Math.Max(0, Math.Min(len, b.Length - start)));
        }
    }
}
