/*
 * Lets three modes share one register block at 0xA0 by keeping a shadow copy for each mode.
 * Swap_Shadow_Registers reads the block for the mode in mSysMode into that mode's shadow, sets
 * mSysMode to the requested mode, then writes the new mode's shadow to the block. Each mode's
 * settings therefore survive while another mode is active. Handlers elsewhere edit the shadows
 * directly for modes that are not current.
 */
using System;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    partial class cTMG3992_FORM
    {
        #region Shadow Register Functions
        private void Swap_Shadow_Registers(SysMode sysMode)
        {
            // Shown on every switch except the first, when there is no earlier mode whose
            // registers were saved.
            if (mSysMode != SysMode.NONE) lSwapWarning.Visible = true;

            Byte[] buf = new Byte[32];

            // Read current sysMode registers into shadow registers
            if (mSysMode == SysMode.GAP)
            {
                // Gesture mode reads cPAG bytes, and each shadow field takes a fixed offset from
                // 0xA0.
                mTMG3992_Sensor.HAL_I2C_ReadRegBytes(0xA0, cPAG, buf);
                mGestureShadow.GPENTH = buf[0];
                mGestureShadow.GEXTH = buf[1];
                mGestureShadow.GCNFG1 = buf[2];
                mGestureShadow.GCNFG2 = buf[3];
                mGestureShadow.GOFFSET_N = buf[4];
                mGestureShadow.GOFFSET_S = buf[5];
                mGestureShadow.GPULSE = buf[6];
                mGestureShadow.GOFFSET_W = buf[7];
                mGestureShadow.GOFFSET_E = buf[9];
                mGestureShadow.GCNFG3 = buf[10];
                mGestureShadow.GCNFG4 = buf[cPA];
            }
            else if (mSysMode == SysMode.IRBEAM)
            {   
                // IRBeam and Remote each read nine bytes, offsets 0 to 8 from 0xA0.
                mTMG3992_Sensor.HAL_I2C_ReadRegBytes(0xA0, 9, buf);
                mIRBeamShadow.ICONFG = buf[0];
                mIRBeamShadow.Iunused1 = buf[1];
                mIRBeamShadow.ISNL = buf[2];
                mIRBeamShadow.ISOFF=buf[3];
                mIRBeamShadow.IPNL = buf[4];
                mIRBeamShadow.IPOFF = buf[5];
                mIRBeamShadow.IBT= buf[6];
                mIRBeamShadow.ISLEN = buf[7];
                mIRBeamShadow.ISTATUS = buf[8];
            }
            else if (mSysMode == SysMode.REMOTE)
            {
                mTMG3992_Sensor.HAL_I2C_ReadRegBytes(0xA0, 9, buf);
                mRemoteShadow.RCONFIG1 = buf[0];
                mRemoteShadow.RCAR = buf[1];
                mRemoteShadow.RNSPL = buf[2];
                mRemoteShadow.RDLY2T= buf[3];
                mRemoteShadow.RNCLP = buf[4];
                mRemoteShadow.RCPOFF = buf[5];
                mRemoteShadow.RBT= buf[6];
                mRemoteShadow.RPLEN = buf[7];
                mRemoteShadow.RSTATUS = buf[8];
            }

            // The new mode is recorded between the read and the write, so the blocks below pick
            // the incoming mode's shadow.
            mSysMode = sysMode;

            // Write shadow registers to new sysMode registers
            byte[] wBuf = null;
            if (mSysMode == SysMode.GAP)
            {
                wBuf = new byte[cPAG];

                wBuf[0] = mGestureShadow.GPENTH;
                wBuf[1] = mGestureShadow.GEXTH;
                wBuf[2] = mGestureShadow.GCNFG1;
                wBuf[3] = mGestureShadow.GCNFG2;
                wBuf[4] = mGestureShadow.GOFFSET_N;
                wBuf[5] = mGestureShadow.GOFFSET_S;
                wBuf[6] = mGestureShadow.GPULSE;
                wBuf[7] = mGestureShadow.GOFFSET_W;
                wBuf[9] = mGestureShadow.GOFFSET_E;
                wBuf[10] = mGestureShadow.GCNFG3;
                wBuf[cPA] = mGestureShadow.GCNFG4;
            }
            else if (mSysMode == SysMode.IRBEAM)
            {
                // Offset 1 is written as 0 instead of the saved Iunused1 value.
                wBuf = new byte[9];

                wBuf[0] = mIRBeamShadow.ICONFG;
                wBuf[1] = 0;
                wBuf[2] = mIRBeamShadow.ISNL;
                wBuf[3] = mIRBeamShadow.ISOFF;
                wBuf[4] = mIRBeamShadow.IPNL;
                wBuf[5] = mIRBeamShadow.IPOFF;
                wBuf[6] = mIRBeamShadow.IBT;
                wBuf[7] = mIRBeamShadow.ISLEN;
                wBuf[8] = mIRBeamShadow.ISTATUS;
            }
            else if (mSysMode == SysMode.REMOTE)
            {
                wBuf = new byte[9];

                wBuf[0] = mRemoteShadow.RCONFIG1;
                wBuf[1] = mRemoteShadow.RCAR;
                wBuf[2] = mRemoteShadow.RNSPL;
                wBuf[3] = mRemoteShadow.RDLY2T;
                wBuf[4] = mRemoteShadow.RNCLP;
                wBuf[5] = mRemoteShadow.RCPOFF;
                wBuf[6] = mRemoteShadow.RBT;
                wBuf[7] = mRemoteShadow.RPLEN;
                wBuf[8] = mRemoteShadow.RSTATUS;
            }

            // The write length comes from the buffer built above: nine bytes for IRBeam and
            // Remote, cPAG bytes for gesture.
            mTMG3992_Sensor.HAL_I2C_WriteRegBytes(0xA0, wBuf, (byte)wBuf.Length); 
        }

        #endregion
    }
}
