/*
 * Two hardware wrappers. LinearStage drives one axis of an AxMG17Motor control, always on channel
 * 0. Each move call returns at once after setting IsMoving, and the control's MoveComplete and
 * HomeComplete events clear it again; every change of IsMoving rewrites the attached status label.
 * Position is kept in software from the commanded moves and is never read back from the control.
 * PowerSwitch turns a load on or off by writing two LabJack digital lines together through
 * LJUD.ePut, and it remembers the last state it wrote.
 */
namespace DigitalLightSensor
{
    using AxMG17MotorLib;
    using LabJack.LabJackUD;
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class LinearStage
    {
        private bool _ismoving = false;
        private float _position;
        private string _status = "";
        private AxMG17Motor _axctrl = null;
        public string ID = "";
        public Label StatusLabel = null;
        public int SerialNumber = 0;

        /// <summary>
        /// The control must be non-null. It is assigned through AxCtrl first so the completion
        /// handlers are attached, then it gets the serial number before StartCtrl. Position starts
        /// at 0 whatever the stage's real location.
        /// </summary>
        public LinearStage(string id, AxMG17Motor axctrl, Label statuslabel, int sn)
        {
            this.ID = id;
            this.AxCtrl = axctrl;
            this.StatusLabel = statuslabel;
            this.SerialNumber = sn;
            this.AxCtrl.HWSerialNum = sn;
            this.AxCtrl.StartCtrl();
            this._position = 0f;
        }

        public void MoveAbsolute(float pos)
        {
            this.IsMoving = true;
            this.AxCtrl.SetAbsMovePos(0, pos);
            this.AxCtrl.MoveAbsolute(0, false);
            // Recorded as soon as the move is commanded, so Position reports the target while the
            // stage is still travelling, and also if the move is stopped early.
            this._position = pos;
        }

        public void MoveRelative(float dist)
        {
            this.IsMoving = true;
            this.AxCtrl.SetRelMoveDist(0, dist);
            this.AxCtrl.MoveRelative(0, false);
            // Accumulates from the stored value, e.g. Position 10 followed by MoveRelative(2.5)
            // reads 12.5; any gap from the real position carries forward.
            this._position += dist;
        }

        public void MoveToHome()
        {
            this.IsMoving = true;
            this.AxCtrl.MoveHome(0, false);
            this._position = 0f;
        }

        private void LinearStage_HomeComplete(object sender, _DMG17MotorEvents_HomeCompleteEvent e)
        {
            this.IsMoving = false;
        }

        private void LinearStage_MoveComplete(object sender, _DMG17MotorEvents_MoveCompleteEvent e)
        {
            this.IsMoving = false;
        }

        public void SetBLashDist(float fBLashDist)
        {
            this.AxCtrl.SetBLashDist(0, fBLashDist);
        }

        /// <summary>
        /// Queries the control's limits for acceleration and maximum velocity and clamps the
        /// requests to them, while minVel is passed through unchanged. E.g. accn 5 with a limit of
        /// 2 is sent as 2.
        /// </summary>
        public void SetVelParams(float minVel, float accn, float maxVel)
        {
            float a = 0f;
            float b = 0f;
            this.AxCtrl.GetVelParamLimits(0, ref a, ref b);
            accn = Math.Min(accn, a);
            maxVel = Math.Min(maxVel, b);
            this.AxCtrl.SetVelParams(0, minVel, accn, maxVel);
        }

        public void StopImmediate()
        {
            this.AxCtrl.StopImmediate(0);
            // Cleared here directly rather than waiting for a completion event.
            this.IsMoving = false;
        }

        public AxMG17Motor AxCtrl
        {
            get
            {
                return this._axctrl;
            }
            set
            {
                this._axctrl = value;
                // Handlers are attached on every non-null assignment and are never detached from a
                // previous control.
                if (this._axctrl != null)
                {
                    this._axctrl.MoveComplete += new _DMG17MotorEvents_MoveCompleteEventHandler(this.LinearStage_MoveComplete);
                    this._axctrl.HomeComplete += new _DMG17MotorEvents_HomeCompleteEventHandler(this.LinearStage_HomeComplete);
                }
            }
        }

        public bool IsMoving
        {
            get
            {
                return this._ismoving;
            }
            set
            {
                // The field is set before Status so that Status picks the label colour from the
                // new value.
                this._ismoving = value;
                this.Status = this._ismoving ? "moving" : "stopped";
            }
        }

        public float Position
        {
            get
            {
                return this._position;
            }
        }

        public string Status
        {
            get
            {
                return this._status;
            }
            set
            {
                // The label shows ID and status, red while moving; with no label only the string
                // is stored.
                this._status = value;
                if (this.StatusLabel != null)
                {
                    this.StatusLabel.Text = this.ID + " " + this._status;
                    this.StatusLabel.ForeColor = this._ismoving ? Color.Red : SystemColors.ControlText;
                }
            }
        }
    }

    public class PowerSwitch
    {
        /// <summary>
        /// Software record of the last command written; the lines are not read back.
        /// </summary>
        private bool mPoweredOn;
        private int mHandle;
        private LJUD.CHANNEL mChanA;
        private LJUD.CHANNEL mChanB;

        public PowerSwitch(int handle, LJUD.CHANNEL channelA, LJUD.CHANNEL channelB)
        {
            this.mHandle = handle;
            this.mChanA = channelA;
            this.mChanB = channelB;
            // Only the flag is reset here; the lines keep their current state until TurnOn or
            // TurnOff writes them.
            this.PoweredON = false;
        }

        public void TurnOff()
        {
            // The lines are active low: TurnOff drives both to 1 and TurnOn drives both to 0. The
            // ePut return values are ignored, so PoweredON follows the call, not the hardware.
            LJUD.ePut(this.mHandle, LJUD.IO.PUT_DIGITAL_BIT, this.mChanA, 1.0, 0);
            LJUD.ePut(this.mHandle, LJUD.IO.PUT_DIGITAL_BIT, this.mChanB, 1.0, 0);
            this.PoweredON = false;
        }

        public void TurnOn()
        {
            LJUD.ePut(this.mHandle, LJUD.IO.PUT_DIGITAL_BIT, this.mChanA, 0.0, 0);
            LJUD.ePut(this.mHandle, LJUD.IO.PUT_DIGITAL_BIT, this.mChanB, 0.0, 0);
            this.PoweredON = true;
        }

        public bool PoweredON
        {
            get
            {
                return this.mPoweredOn;
            }
            set
            {
                this.mPoweredOn = value;
            }
        }
    }
}
