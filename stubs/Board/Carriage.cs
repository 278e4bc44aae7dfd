// Stand-in for the linear actuator (with its controller) that carries the reflector in the
// proximity distance tests. It hangs on MB2 port 3 as cLinearActuator_HAL drives it: bit 0 is
// the control line (high STOP, low MOVE), bit 1 the status line (high STOPPED, low MOVING).
// A STOP -> MOVE edge starts one step to the controller's next stored position; the status
// line reads MOVING for the next MoveReads reads (the emulated HID answers far faster than the
// real link, so time is counted in reads), then STOPPED. The carriage position is the board's
// DistanceMm, which the emulated parts' proximity counts follow. The stored positions are
// the ones the screens' distance sweep steps through: 0 (home), 5, 7.07, 10, 14.14, 20,
// 30 ... 160 mm, then home again. The carriage starts at the far end, so the first step
// homes it.
using System;
using System.Collections.Generic;

namespace Stubs.Board
{
    public class Carriage
    {
        public const int Port = 3, ControlBit = 0, StatusBit = 1;

        public readonly List<double> Positions = new List<double> { 0, 5, 5 * Math.Sqrt(2), 10, 10 * Math.Sqrt(2) };
        public int Index;                 // the position reached, or being moved to
        public int MoveReads = 5;
        public int Steps;                 // steps started since attached

        private readonly MB2Board board;
        private readonly Func<int, int, bool?> nextReadHook;
        private bool control = true;      // STOP
        private int movingReads;

        /// <summary>The carriage of the board attached last.</summary>
        public static Carriage Current { get; private set; }

        /// <summary>Puts a carriage on the board's port 3, once per board.</summary>
        public static Carriage Attach(MB2Board b)
        {
            if (Current == null || Current.board != b) Current = new Carriage(b);
            return Current;
        }

        private Carriage(MB2Board b)
        {
            for (int mm = 20; mm <= 160; mm += 10) Positions.Add(mm);
            Index = Positions.Count - 1;
            board = b;
            nextReadHook = b.GpioReadHook;
            b.GpioReadHook = Read;
            b.GpioWritten += Written;
        }

        public bool Moving { get { return movingReads > 0; } }

        private void Written(int port, int bit, bool level)
        {
            if (port != Port || bit != ControlBit) return;
            if (control && !level && !Moving)
            {
                Index = (Index + 1) % Positions.Count;
                Steps++;
                movingReads = MoveReads;
                board.DistanceMm = Positions[Index];
            }
            control = level;
        }

        private bool? Read(int port, int bit)
        {
            if (port == Port && bit == StatusBit)
            {
                if (movingReads == 0) return true;
                movingReads--;
                return false;
            }
            return nextReadHook == null ? null : nextReadHook(port, bit);
        }
    }
}
