// Stand-in for the USB motor-controller board (VID 0x3417, PID 1) that the stepper motor tool
// (cStepperMotor) drives, as an emulated HID device on the bus of EmulatedHid.cs. It answers the
// tool's 64-byte frames ([0] device code, [1] sub-command, payload, [62] error code, [63] XOR of
// bytes 0-62) from its own state: F0 stepper, F1 belt linear stage, F2 rotation stage, F3 brushed
// DC motor (the wiper arm), F4 worm gear slide, E0 USB tool (LED, oscillator). The motors move in
// time at their step time; TimeScale makes them run faster than real time.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Stubs.Hid;

namespace Stubs.MotorBoard
{
    public class MotorBoard : IEmulatedHidDevice
    {
        /// <summary>The attached board, null when none.</summary>
        public static MotorBoard Current { get; private set; }

        /// <summary>Attaches a board when none is attached yet (the bus does this on its first look).</summary>
        public static void AttachOnce()
        {
            if (Current == null) Attach();
        }

        /// <summary>Attaches a new board in its power-up state, in place of the one attached.</summary>
        public static MotorBoard Attach()
        {
            if (Current != null) EmulatedHid.Detach(Current);
            Current = new MotorBoard();
            EmulatedHid.Attach(Current);
            return Current;
        }

        public int VendorID { get { return 0x3417; } }
        public int ProductID { get { return 0x0001; } }
        public string DevicePath { get { return @"\\?\hid#vid_3417&pid_0001#motorboard#{4d1e55b2-f16f-11cf-88cb-001111000030}"; } }

        /// <summary>Board seconds per real second.</summary>
        public double TimeScale = 1.0;

        public readonly Axis Stepper = new Axis(false, 0, 0);      // F0, 400 steps a turn
        public readonly Axis Belt = new Axis(true, 0, 7267);       // F1
        public readonly Slide Rotation = new Slide(800);           // F2, two turns between its limits
        public readonly DcMotor Dc = new DcMotor();                // F3
        public readonly Slide Worm = new Slide(90085);             // F4
        public int StepsPerRev = 400;
        public bool BeltInitialized;
        public bool Led = true, OscOn;
        public float OscKHz;
        /// <summary>Every frame received, newest last.</summary>
        public readonly List<byte[]> Received = new List<byte[]>();

        private readonly Queue<byte[]> replies = new Queue<byte[]>();
        private readonly Stopwatch watch = Stopwatch.StartNew();
        private double lastReal, clock;
        private bool beltIniting;
        private int beltOsc1, beltOsc2, stepperOscUpper, stepperOscLower, stepperSteps, stepperTarget;

        public void OutputReport(byte[] report65)
        {
            byte[] frame = new byte[64];
            Array.Copy(report65, 1, frame, 0, 64);
            byte[] reply = new byte[64];
            lock (replies)
            {
                Received.Add(frame);
                Tick();
                byte crc = 0;
                for (int i = 0; i < 63; i++) crc ^= frame[i];
                if (crc != frame[63]) reply[62] = 0x01;
                else if (!Handle(frame, reply)) reply[62] = 0x02;
                if (reply[62] != 0) Array.Clear(reply, 0, 62);
                reply[63] = 0;
                for (int i = 0; i < 63; i++) reply[63] ^= reply[i];
                byte[] r = new byte[65];
                Array.Copy(reply, 0, r, 1, 64);
                replies.Enqueue(r);
                System.Threading.Monitor.PulseAll(replies);
            }
        }

        public bool InputReport(out byte[] report65, int timeoutMs)
        {
            lock (replies)
            {
                if (replies.Count == 0 && timeoutMs > 0) System.Threading.Monitor.Wait(replies, timeoutMs);
                report65 = replies.Count > 0 ? replies.Dequeue() : null;
                return report65 != null;
            }
        }

        /// <summary>Moves every motor on to the board's present time.</summary>
        private void Tick()
        {
            double real = watch.Elapsed.TotalSeconds;
            clock += (real - lastReal) * TimeScale;
            lastReal = real;
            Stepper.Update(clock); Belt.Update(clock); Rotation.Update(clock); Worm.Update(clock);
            if (beltIniting && !Belt.Moving) { beltIniting = false; BeltInitialized = true; }
        }

        private static void OK(byte[] reply) { reply[0] = 0x4F; reply[1] = 0x4B; }
        private static int U16(byte[] f, int i) { return f[i] | f[i + 1] << 8; }
        private static float F32(byte[] f, int i) { return BitConverter.ToSingle(f, i); }
        private static void Put16(byte[] r, int i, int v) { r[i] = (byte)v; r[i + 1] = (byte)(v >> 8); }

        /// <summary>Step time of the speed bytes: 4 / 48 MHz x prescale [6] x on [7] x (off [8] + 1) x (period [4..5] + 1).</summary>
        private static double SpeedBytes(byte[] f)
        {
            return 4.0 / 48e6 * f[6] * f[7] * (f[8] + 1) * (U16(f, 4) + 1);
        }

        /// <summary>Answers one frame; false for an unknown device or sub-command.</summary>
        private bool Handle(byte[] f, byte[] r)
        {
            switch (f[0])
            {
                case 0xF0: return HandleStepper(f, r);
                case 0xF1: return HandleBelt(f, r);
                case 0xF2: return Rotation.Handle(f, r);
                case 0xF3: return Dc.Handle(f, r);
                case 0xF4: return Worm.Handle(f, r);
                case 0xE0:
                    if (f[1] == 0x01) { Led = f[2] != 0; OK(r); r[2] = (byte)(Led ? 1 : 0); return true; }
                    if (f[1] == 0x02) { OscOn = f[2] != 0; OscKHz = F32(f, 3); OK(r); r[2] = (byte)(OscOn ? 1 : 0); return true; }
                    return false;
            }
            return false;
        }

        private bool HandleStepper(byte[] f, byte[] r)
        {
            switch (f[1])
            {
                case 0x00:          // all parameters, then run the mode in [2]
                    Stepper.StepTime_s = SpeedBytes(f);
                    stepperTarget = U16(f, 11); stepperOscUpper = U16(f, 13); stepperOscLower = U16(f, 15); stepperSteps = U16(f, 17);
                    RunStepper(f[2].ToString("X2"));
                    break;
                case 0x01: RunStepper("02"); break;
                case 0x02: break;   // sleep counter: the coils stay energized here
                case 0x03: stepperSteps = U16(f, 17); break;
                case 0x04: Stepper.StepTime_s = SpeedBytes(f); break;
                case 0x05: stepperTarget = U16(f, 11); break;
                case 0x06: stepperOscUpper = U16(f, 13); break;
                case 0x07: stepperOscLower = U16(f, 15); break;
                case 0x08: RunStepper(f[2].ToString("X2")); break;
                case 0x09:
                    int p = (int)Math.Floor(Stepper.Position) % StepsPerRev;
                    Put16(r, 0, p < 0 ? p + StepsPerRev : p);
                    return true;
                case 0x0A: Put16(r, 0, StepsPerRev); return true;
                default: return false;
            }
            OK(r);
            return true;
        }

        /// <summary>Stepper modes as stepperMotor_setInstruction numbers them.</summary>
        private void RunStepper(string mode)
        {
            int pos = (int)Math.Floor(Stepper.Position);
            int inRev = ((pos % StepsPerRev) + StepsPerRev) % StepsPerRev;
            switch (mode)
            {
                case "00": Stepper.Run(1); break;
                case "01": Stepper.Run(-1); break;
                case "02": Stepper.Stop(); break;
                case "03": Stepper.MoveTo(pos + (StepsPerRev - inRev) % StepsPerRev); break;
                case "04": Stepper.MoveTo(pos - inRev); break;
                case "05": Stepper.MoveTo(pos + StepsPerRev); break;   // counts one turn
                case "06": Stepper.MoveTo(pos + stepperSteps); break;
                case "07": Stepper.MoveTo(pos - stepperSteps); break;
                case "08": Stepper.Oscillate(stepperOscUpper, stepperOscLower); break;
                case "09": Stepper.Oscillate(stepperOscLower, stepperOscUpper); break;
                case "0A": Stepper.MoveTo(pos + ((stepperTarget - inRev) % StepsPerRev + StepsPerRev) % StepsPerRev); break;
                case "0B": Stepper.MoveTo(pos - ((inRev - stepperTarget) % StepsPerRev + StepsPerRev) % StepsPerRev); break;
            }
        }

        private bool HandleBelt(byte[] f, byte[] r)
        {
            switch (f[1])
            {
                case 0x00:
                    Belt.StepTime_s = SpeedBytes(f);
                    // Initialize: the stage was moved by hand to the motor end (step 0); it runs to the
                    // far end, and the steps it took are the slide length.
                    if (f[2] == 0x05) { BeltInitialized = false; beltIniting = true; Belt.Position = 0; Belt.MoveTo(Belt.Upper); }
                    else if (f[2] == 0x0A) Belt.MoveTo(U16(f, 11));
                    else if (f[2] == 0x02) Belt.Stop();
                    break;
                case 0x01:          // slide length and initialized flag
                    if (BeltInitialized) Put16(r, 0, Belt.Upper);
                    r[2] = (byte)(BeltInitialized ? 1 : 0);
                    return true;
                case 0x02: Put16(r, 0, (int)Math.Floor(Belt.Position)); return true;
                case 0x03: Belt.MoveTo(U16(f, 11)); break;
                case 0x04: r[2] = (byte)(Belt.Moving ? 0 : 1); return true;
                case 0x05: Belt.StepTime_s = SpeedBytes(f); break;
                case 0x06:
                    if (f[2] == 0x02) Belt.Stop();
                    else if (f[2] == 0x08) Belt.Oscillate(beltOsc1, beltOsc2);
                    break;
                case 0x07: Belt.MoveTo((int)Math.Floor(Belt.Position) + (short)U16(f, 17)); break;
                case 0x08: beltOsc1 = U16(f, 13); beltOsc2 = U16(f, 15); break;
                default: return false;
            }
            OK(r);
            return true;
        }
    }

    /// <summary>One motor axis: its position in steps moves at one step per StepTime_s towards a
    /// target, on and on, or to and fro; a bounded axis stops at its limits.</summary>
    public class Axis
    {
        public double Position;
        public double StepTime_s = 0.001;
        public readonly bool Bounded;
        public readonly int Lower, Upper;
        public int Direction;               // +1, -1, 0 = standing
        private double target, last;
        private bool continuous;
        private readonly Queue<int> legs = new Queue<int>();
        private int oscA, oscB;
        private bool oscillating;

        public Axis(bool bounded, int lower, int upper) { Bounded = bounded; Lower = lower; Upper = upper; }

        public bool Moving { get { return Direction != 0; } }

        public void Stop() { Direction = 0; continuous = oscillating = false; legs.Clear(); }

        public void Run(int direction) { Stop(); continuous = true; Direction = direction; }

        /// <summary>Moves through the given targets in turn.</summary>
        public void MoveTo(params int[] targets)
        {
            Stop();
            foreach (int t in targets) legs.Enqueue(Bounded ? Math.Max(Lower, Math.Min(Upper, t)) : t);
            NextLeg();
        }

        /// <summary>Runs to a, then between b and a until stopped.</summary>
        public void Oscillate(int a, int b)
        {
            MoveTo(a);
            oscA = a; oscB = b; oscillating = a != b;
            if (!Moving && oscillating) NextLeg();
        }

        private void NextLeg()
        {
            if (legs.Count == 0 && oscillating)
            {
                legs.Enqueue(target == oscA ? oscB : oscA);
            }
            while (legs.Count > 0)
            {
                target = legs.Dequeue();
                if (target != Position) { Direction = target > Position ? 1 : -1; return; }
            }
            Direction = 0;
        }

        public void Update(double now)
        {
            double dt = now - last;
            last = now;
            while (Direction != 0 && dt > 0 && StepTime_s > 0)
            {
                double steps = dt / StepTime_s;
                if (continuous)
                {
                    Position += Direction * steps;
                    dt = 0;
                    if (Bounded && (Position >= Upper || Position <= Lower)) { Position = Math.Max(Lower, Math.Min(Upper, Position)); Stop(); }
                }
                else
                {
                    double remain = Math.Abs(target - Position);
                    if (steps < remain) { Position += Direction * steps; dt = 0; }
                    else { Position = target; dt -= remain * StepTime_s; NextLeg(); }
                }
            }
        }
    }

    /// <summary>The worm slide and rotation stage firmware (one table, F4 and F2): limit switches at
    /// step 0 and at the end of travel; states 00 disabled, 01 halted, 02 sleeping, 03 run up,
    /// 04 run down, 05 / 06 target above / below the limits.</summary>
    public class Slide
    {
        public readonly Axis Axis;
        public bool Initialized;
        public int State;                   // when not running
        public int SleepAfter, StartTicks, StepsInSlide, Osc1, Osc2, Tare, Home, Desired;
        public float StepTime = 0.0009f, StartStepTime = 0.0008f;

        public Slide(int travel) { Axis = new Axis(true, 0, travel); Axis.StepTime_s = StepTime; }

        public void Update(double now) { Axis.Update(now); }

        private bool counting;

        private void Go(int target)
        {
            if (target > Axis.Upper) { Axis.Stop(); State = 5; }
            else if (target < Axis.Lower) { Axis.Stop(); State = 6; }
            else { State = 1; Axis.MoveTo(target); }
        }

        public bool Handle(byte[] f, byte[] r)
        {
            if (counting && !Axis.Moving) { counting = false; StepsInSlide = (int)Axis.Position; }
            switch (f[1])
            {
                case 0x00:          // initialize with every setting
                    StepTime = BitConverter.ToSingle(f, 3); SleepAfter = f[7] | f[8] << 8;
                    Desired = BitConverter.ToInt32(f, 11); Osc1 = BitConverter.ToInt32(f, 15); Osc2 = BitConverter.ToInt32(f, 19);
                    StartStepTime = BitConverter.ToSingle(f, 27); StartTicks = f[31];
                    StepsInSlide = BitConverter.ToInt32(f, 32); Tare = BitConverter.ToInt32(f, 36); Home = BitConverter.ToInt32(f, 40);
                    Axis.StepTime_s = StepTime;
                    Initialized = true; State = 1;
                    break;
                case 0x01:          // status
                    r[0] = 0x4F; r[1] = 0x4B;
                    r[2] = (byte)(Initialized ? 1 : 0);
                    r[4] = (byte)(Axis.Direction > 0 ? 3 : Axis.Direction < 0 ? 4 : State);
                    r[6] = (byte)SleepAfter; r[7] = (byte)(SleepAfter >> 8);
                    Array.Copy(BitConverter.GetBytes((int)Math.Floor(Axis.Position)), 0, r, 8, 4);
                    Array.Copy(BitConverter.GetBytes(StepTime), 0, r, 12, 4);
                    Array.Copy(BitConverter.GetBytes(StartStepTime), 0, r, 16, 4);
                    r[20] = (byte)StartTicks;
                    Array.Copy(BitConverter.GetBytes(StepsInSlide), 0, r, 21, 4);
                    Array.Copy(BitConverter.GetBytes(Osc1), 0, r, 25, 4);
                    Array.Copy(BitConverter.GetBytes(Osc2), 0, r, 29, 4);
                    return true;
                case 0x02:          // instruction in [2]
                    switch (f[2])
                    {
                        case 0x03: Axis.Stop(); State = 0; break;
                        case 0x0C: Axis.Stop(); State = 1; break;
                        case 0x0D: State = 1; Axis.MoveTo(Axis.Lower); break;
                        case 0x0E: State = 1; Axis.MoveTo(Axis.Upper); break;
                        case 0x05: Initialized = true; State = 1; break;
                        case 0x08: State = 1; Axis.Oscillate(Osc1, Osc2); break;
                        case 0x0A: Go(Desired); break;
                        case 0x0F: State = 1; counting = true; Axis.MoveTo(Axis.Lower, Axis.Upper); break;
                        default: return false;
                    }
                    break;
                case 0x03: Desired = BitConverter.ToInt32(f, 11); Go(Desired); break;
                case 0x04: Go((int)Math.Floor(Axis.Position) + BitConverter.ToInt32(f, 23)); break;
                case 0x05: Osc1 = BitConverter.ToInt32(f, 15); Osc2 = BitConverter.ToInt32(f, 19); State = 1; Axis.Oscillate(Osc1, Osc2); break;
                case 0x06: State = 1; counting = true; Axis.MoveTo(Axis.Lower, Axis.Upper); break;
                case 0x07: StepTime = BitConverter.ToSingle(f, 3); Axis.StepTime_s = StepTime; break;
                case 0x08: StartStepTime = BitConverter.ToSingle(f, 30); break;
                default: return false;
            }
            r[0] = 0x4F; r[1] = 0x4B;
            return true;
        }
    }

    /// <summary>The brushed DC motor: open loop it turns at (PWM - k_f) / k_m rev/s, under the
    /// closed loop at the rev/s asked for, with the PWM that takes.</summary>
    public class DcMotor
    {
        public bool Initialized, Running, Counter, Pid, Paused, DecaySlow;
        public float Pwm, FreqKHz, Kf, Km = 30.6f, RpsSet;

        public double Rps
        {
            get
            {
                if (!Running || Paused) return 0;
                if (Pid) return RpsSet;
                return Km > 0 ? Math.Max(0, (Pwm - Kf) / Km) : 0;
            }
        }

        public double PwmNow { get { return Pid ? Km * RpsSet + Kf : Pwm; } }

        /// <summary>Capture count of one revolution at 10 kHz.</summary>
        public int Timer { get { return Rps > 0 ? (int)Math.Min(65535, 10000 / Rps) : 0; } }

        public bool Handle(byte[] f, byte[] r)
        {
            switch (f[1])
            {
                case 0x00:
                    FreqKHz = BitConverter.ToSingle(f, 2); Pwm = BitConverter.ToSingle(f, 6); DecaySlow = f[11] == 1;
                    Kf = BitConverter.ToSingle(f, 20); Km = BitConverter.ToSingle(f, 24); RpsSet = BitConverter.ToSingle(f, 30);
                    Pid = f[28] == 1; Initialized = f[40] == 1; Running = false;
                    break;
                case 0x01: FreqKHz = BitConverter.ToSingle(f, 2); break;
                case 0x02: Pwm = BitConverter.ToSingle(f, 6); break;
                case 0x03: Running = f[2] == 1; Counter = f[3] == 1; Pid = f[28] == 1; break;
                case 0x04: Array.Copy(BitConverter.GetBytes((float)PwmNow), 0, r, 0, 4); return true;
                case 0x05: r[10] = (byte)Timer; r[11] = (byte)(Timer >> 8); return true;
                case 0x06: Array.Copy(BitConverter.GetBytes((float)Rps), 0, r, 0, 4); return true;
                case 0x07: FreqKHz = BitConverter.ToSingle(f, 2); Pwm = BitConverter.ToSingle(f, 6); Pid = f[28] == 1; break;
                case 0x08:
                    FreqKHz = BitConverter.ToSingle(f, 2); RpsSet = BitConverter.ToSingle(f, 30);
                    Kf = BitConverter.ToSingle(f, 20); Km = BitConverter.ToSingle(f, 24); Pid = f[28] == 1;
                    break;
                case 0x09: FreqKHz = BitConverter.ToSingle(f, 2); Kf = BitConverter.ToSingle(f, 20); Km = BitConverter.ToSingle(f, 24); Pid = f[28] == 1; break;
                case 0x0A:
                    r[0] = 0x4F; r[1] = 0x4B;
                    r[2] = (byte)(Running ? (Counter ? 2 : 1) : 0);
                    r[3] = (byte)(Initialized ? 1 : 0);
                    r[4] = (byte)(Pid ? 1 : 0);
                    r[12] = (byte)Timer; r[13] = (byte)(Timer >> 8);
                    Array.Copy(BitConverter.GetBytes((float)PwmNow), 0, r, 14, 4);
                    Array.Copy(BitConverter.GetBytes(FreqKHz), 0, r, 18, 4);
                    Array.Copy(BitConverter.GetBytes((float)Rps), 0, r, 22, 4);
                    Array.Copy(BitConverter.GetBytes(Kf), 0, r, 26, 4);
                    Array.Copy(BitConverter.GetBytes(Km), 0, r, 30, 4);
                    return true;
                case 0x0B: Paused = f[2] == 0; break;
                default: return false;
            }
            r[0] = 0x4F; r[1] = 0x4B;
            return true;
        }
    }
}
