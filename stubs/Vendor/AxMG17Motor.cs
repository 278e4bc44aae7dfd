// Stand-in for the Thorlabs APT motor ActiveX control (AxMG17MotorLib.AxMG17Motor, the interop wrapper
// of MG17Motor.ocx), which needs Windows, COM and the vendor's controller. It keeps one stage's
// position per channel and raises MoveComplete / HomeComplete when a move it was given ends.
// Only the members that LinearStage (src/DigitalLightSensor/LinearStage.cs) calls are here, plus
// GetPosition/GetVelParams, which let a test see what the stage holds.
using System.Collections.Generic;

namespace AxMG17MotorLib
{
    public class _DMG17MotorEvents_MoveCompleteEvent
    {
        public int lChanID;
        public _DMG17MotorEvents_MoveCompleteEvent(int lChanID) { this.lChanID = lChanID; }
    }

    public class _DMG17MotorEvents_HomeCompleteEvent
    {
        public int lChanID;
        public _DMG17MotorEvents_HomeCompleteEvent(int lChanID) { this.lChanID = lChanID; }
    }

    public delegate void _DMG17MotorEvents_MoveCompleteEventHandler(object sender, _DMG17MotorEvents_MoveCompleteEvent e);
    public delegate void _DMG17MotorEvents_HomeCompleteEventHandler(object sender, _DMG17MotorEvents_HomeCompleteEvent e);

    public class AxMG17Motor
    {
        // Travel and velocity limits of the emulated stage (mm, mm/s, mm/s²).
        public float MaxTravel = 50f, MaxAccn = 4.5f, MaxVel = 2.4f;

        private readonly Dictionary<int, float> position = new Dictionary<int, float>();
        private readonly Dictionary<int, float> absMovePos = new Dictionary<int, float>();
        private readonly Dictionary<int, float> relMoveDist = new Dictionary<int, float>();
        private readonly Dictionary<int, float[]> velParams = new Dictionary<int, float[]>();
        private bool started;

        public event _DMG17MotorEvents_MoveCompleteEventHandler MoveComplete;
        public event _DMG17MotorEvents_HomeCompleteEventHandler HomeComplete;

        public int HWSerialNum { get; set; }

        public int StartCtrl() { started = true; return 0; }

        public int SetAbsMovePos(int lChanID, float fAbsPos) { absMovePos[lChanID] = fAbsPos; return 0; }

        public int SetRelMoveDist(int lChanID, float fRelDist) { relMoveDist[lChanID] = fRelDist; return 0; }

        public int MoveAbsolute(int lChanID, bool bWait)
        {
            float target;
            absMovePos.TryGetValue(lChanID, out target);
            return Move(lChanID, target);
        }

        public int MoveRelative(int lChanID, bool bWait)
        {
            float dist;
            relMoveDist.TryGetValue(lChanID, out dist);
            return Move(lChanID, GetPosition(lChanID) + dist);
        }

        public int MoveHome(int lChanID, bool bWait)
        {
            if (!started) return 1;
            position[lChanID] = 0f;
            HomeComplete?.Invoke(this, new _DMG17MotorEvents_HomeCompleteEvent(lChanID));
            return 0;
        }

        public int StopImmediate(int lChanID) { return 0; }

        public int SetBLashDist(int lChanID, float fBLashDist) { return 0; }

        public int GetVelParamLimits(int lChanID, ref float pfMaxAccn, ref float pfMaxVel)
        {
            pfMaxAccn = MaxAccn;
            pfMaxVel = MaxVel;
            return 0;
        }

        /// <summary>Refuses parameters beyond the limits, as the controller does.</summary>
        public int SetVelParams(int lChanID, float fMinVel, float fAccn, float fMaxVel)
        {
            if (fAccn > MaxAccn || fMaxVel > MaxVel || fMinVel > fMaxVel) return 1;
            velParams[lChanID] = new float[] { fMinVel, fAccn, fMaxVel };
            return 0;
        }

        // Not called by the program (see the top of this file).
        public float GetPosition(int lChanID)
        {
            float p;
            position.TryGetValue(lChanID, out p);
            return p;
        }

        public float[] GetVelParams(int lChanID)
        {
            float[] v;
            return velParams.TryGetValue(lChanID, out v) ? v : null;
        }

        private int Move(int lChanID, float target)
        {
            if (!started) return 1;
            position[lChanID] = System.Math.Max(0f, System.Math.Min(MaxTravel, target));
            MoveComplete?.Invoke(this, new _DMG17MotorEvents_MoveCompleteEvent(lChanID));
            return 0;
        }
    }
}
