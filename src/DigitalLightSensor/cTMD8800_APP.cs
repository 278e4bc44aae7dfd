/*
 * Drives a sensor through its HAL base class, adding a setup sequence, lux calibration handling,
 * chunked memory reads and a window of proximity readings. Initialize_TMD8800 writes registers
 * through HAL setters and raw I2C writes, then calls ReloadLuxCoefficients. That method turns the
 * stored calibration (mCoef, mMultFactor) into register values scaled by the ALS timing and gain
 * from Device.ALS_Cntrl. It also writes a saturation threshold derived from mLuxSaturationPct.
 * Setter calls only store calibration values; the device sees them at the next
 * ReloadLuxCoefficients.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DigitalLightSensor
{
    class cTMD8800_APP : cTMD8800_HAL
    {
        cUtilities m_Util;

        /// <summary>
        /// One row per channel index 0 to 2; column 0 is the ratio, 1 is Ka and 2 is Kb. All values
        /// stay zero until a setter fills them.
        /// </summary>
        double[,] mCoef = new double[3, 3];
        /// <summary>
        /// Used as a shift count: the default 13 gives a multiplier of 1 &lt;&lt; 13 = 8192 in
        /// Set_LuxCoefsFromCalData.
        /// </summary>
        int mMultFactor = 13;
        /// <summary>
        /// Percentage of the computed maximum ALS count that is written as the saturation value.
        /// </summary>
        int mLuxSaturationPct = 80;

        /// <summary>
        /// Filled only by ReadProx, which keeps at most ProxAvgLen of the newest readings, oldest
        /// first.
        /// </summary>
        public List<int> ProxArray = new List<int>();
        public int ProxAvgLen = 32;

        public cTMD8800_APP()
        {
            m_Util = new cUtilities();
        }

        public void LedState(bool state)
        {
            SetLEDState(state);
        }

        public void Initialize_TMD8800()
        {
            Get_Control_Reg();
            // Configuration below runs with the control register at zero; it is set to 0x6f
            // further down.
            Set_Control_Reg(0);
            Set_ALS_Cntrl_Reg(552); // Atime=128, AGain=8
            // Comes after the ALS control write because the coefficient scaling reads timing and
            // gain from Device.ALS_Cntrl.
            ReloadLuxCoefficients();
            Set_L2P(176, 0, 64);
            Set_L2P(178, 48, 80);
            Set_L2P(180, 96, 112);
            Set_L2P(182, 128, 160);
            Set_L2P(184, 208, 192);

            // For raw writes, the first byte is the register address and the remaining bytes are
            // data.
            Byte[] Data = new byte[3];
            Data[0] = 0xE4; // kDevReg_ProxDisCfg;
            Data[1] = 0x00;
            Data[2] = 0x01;
            Raw_I2C_Write(Data);

            Raw_I2C_Write(new Byte[] { 0x86, 0x10, 0x10 }); // kDevReg_ProxOffsetCfg,0x10,0x10
            Data = new byte[3];
            Data[0] = 0x40; // kDevReg_AlsRampCfg;
            Data[1] = 0x04; // 4 steps
            Raw_I2C_Write(Data);

            Set_Control_Reg(0x6f);
            Raw_I2C_Write(new Byte[] { 0x04, 0x2F, 0x50 }); // kDevReg_AlsClockCfg, 0x2F(750KHz), 0x50(PWM 83pct)

            Data = new Byte[3];
            Data[0] = 0x06; // kDevReg_PwmCfg;
            Data[1] = 0x00;
            Data[2] = 0x03; // PWM 3KHz period
            Raw_I2C_Write(Data);

            Set_PwmCmd(0x512A);
        }

        void Raw_I2C_Write(Byte[] data)
        {
            // The length is cast to a byte, so only arrays up to 255 bytes are sent whole; the
            // read length is 0.
            Byte NumByte = (Byte)data.Length;
            API_I2C_WriteReadI2C(NumByte, 0, data);
        }

        /// <summary>
        /// Reads in blocks of at most 32 bytes, with the address sent low byte first. For example,
        /// 70 bytes from 0x0120 are read as 32 at 0x0120, 32 at 0x0140 and 6 at 0x0160. data must
        /// hold at least bytecount bytes. A bytecount of 0 skips the loop.
        /// </summary>
        public void ReadTMD8800Memory(int memaddr, ref Byte[] data, int bytecount)
        {
            Byte[] buf = new byte[32];
            int Remain = bytecount;
            int n = 0;
            while (Remain > 0)
            {
                int blockLen = Math.Min(Remain, 32);
                // The read overwrites buf, so the command and address bytes are rebuilt on every
                // pass.
                buf[0] = 0x36; //kDevReg_MemCmd;
                buf[1] = (byte)(memaddr % 256);
                buf[2] = (byte)(memaddr >> 8);
                API_I2C_WriteReadI2C(3, (Byte)blockLen, buf);
                for (int i = 0; i < blockLen; i++)
                    data[n++] = buf[i];
                Remain -= blockLen;
                memaddr += blockLen;
            }
            // After the loop, the memory command is written once more with address 0 and nothing
            // is read.
            buf[0] = 0x36; //kDevReg_MemCmd;
            buf[1] = 0x00;
            buf[2] = 0x00;
            API_I2C_WriteReadI2C(3, 0, buf);
        }


        public void Set_LuxCalData(double Ratio0, double Ka0, double Kb0,double Ratio1,double Ka1,double Kb1,double Ratio2,double Ka2,double Kb2,int MultFactor)
        {
            mCoef[0, 0] = Ratio0;
            mCoef[0, 1] = Ka0;
            mCoef[0, 2] = Kb0;
            mCoef[1, 0] = Ratio1;
            mCoef[1, 1] = Ka1;
            mCoef[1, 2] = Kb1;
            mCoef[2, 0] = Ratio2;
            mCoef[2, 1] = Ka2;
            mCoef[2, 2] = Kb2;
            mMultFactor = MultFactor;
        }

        /// <summary>
        /// idx must be 0 to 2, or the array access throws IndexOutOfRangeException.
        /// </summary>
        public void Set_LuxCalRatio(int idx,double value)
        {
            mCoef[idx,0]=value;
        }

        public void Set_LuxCalKa(int idx,double value)
        {
            mCoef[idx,1]=value;
        }

        public void Set_LuxCalKb(int idx,double value)
        {
            mCoef[idx,2]=value;
        }

        public void Set_LuxCalMultFactor(int value)
        {
            mMultFactor = value;
        }

        public double Get_LuxCalRatio(int idx)
        {
            return mCoef[idx, 0];
        }

        public double Get_LuxCalKa(int idx)
        {
            return mCoef[idx, 1];
        }

        public double Get_LuxCalKb(int idx)
        {
            return mCoef[idx, 2];
        }

        public int Get_LuxCalMultFactor()
        {
            return mMultFactor;
        }

        public void ReloadLuxCoefficients()
        {
            int ctrl_reg = Get_Control_Reg();

            // Only bit 0 is kept while the coefficients and saturation value are written; the full
            // original value is restored afterward.
            Set_Control_Reg(ctrl_reg & 0x01); // save EN state and clear others
            Set_LuxCoefsFromCalData();
            Set_LuxSaturationValue();
            Set_Control_Reg(ctrl_reg);
        }

        public void Set_LuxCoefsFromCalData()
        {
            cALS_CntrlReg reg = new cALS_CntrlReg(Device.ALS_Cntrl);
            // Atime is divided by 6 when ALSReduceB is set. Otherwise Again 1, 2 or 3 multiplies
            // it by 8, 16 or 128, and any other Again leaves it unchanged. Example: Atime 128 with
            // Again 1 gives 1024.
            double TimeNGain_in_mSec = reg.Atime;
            if (reg.ALSReduceB)
                TimeNGain_in_mSec /= 6;
            else
                switch (reg.Again)
                {
                    case 1: TimeNGain_in_mSec *= 8; break;
                    case 2: TimeNGain_in_mSec *= 16; break;
                    case 3: TimeNGain_in_mSec *= 128; break;
                }
            // With the default of 13, multfactor is 8192. A Ka of 2.0 at TimeNGain 1024 becomes
            // 2.0 * 8192 / 1024 = 16.
            int multfactor = 1 << mMultFactor;

            // ch0
            Set_LogRatio(0, (int)(Math.Log(1/mCoef[0,0], 2) * 256));
            Set_Ka(0, (int)(mCoef[0,1] * multfactor / TimeNGain_in_mSec));
            Set_Kb(0, (int)(mCoef[0,2] * multfactor / TimeNGain_in_mSec));

            // ch1
            Set_LogRatio(1, (int)(Math.Log(1/mCoef[1,0], 2) * 256));
            Set_Ka(1, (int)(mCoef[1,1] * multfactor / TimeNGain_in_mSec));
            Set_Kb(1, (int)(mCoef[1,2] * multfactor / TimeNGain_in_mSec));

            // ch2
            Set_LogRatio(2, (int)(Math.Log(1/mCoef[2,0], 2) * 256));
            Set_Ka(2, (int)(mCoef[2,1] * multfactor / TimeNGain_in_mSec));
            Set_Kb(2, (int)(mCoef[2,2] * multfactor / TimeNGain_in_mSec));
            Set_MultFactorReg(mMultFactor);
        }

        public void Set_LuxSaturationPct(int pct)
        {
            mLuxSaturationPct = pct;
        }

        public int Get_LuxSaturationPct()
        {
            return mLuxSaturationPct;
        }

        public void Set_LuxSaturationValue()
        {
            cALS_CntrlReg reg = new cALS_CntrlReg(Device.ALS_Cntrl);
            // The product 50 * Atime * 1024 is computed before dividing by 2.7. Atime 128 gives
            // about 2427259, which is capped to 65535, and 80 percent of that is 52428. Atime 1
            // gives 18962, and 80 percent of that is 15169.
            int value = (int)(50 * reg.Atime * 1024 / 2.7); // max value
            if (value > 65535)
                value = 65535;

            // Integer math: the result truncates after the multiply and divide by 100.
            value = value * mLuxSaturationPct / 100; // set lower than max value
            Set_ALSSatValue(value);
        }

        public int ReadLux()
        {
            return Get_Lux_Reg();
        }

        public int ReadProx()
        {
            // Adds the new reading and drops the oldest ones so the count is at most ProxAvgLen.
            // If ProxAvgLen is lowered, the next call trims all the excess at once.
            int value = Get_Prox_Reg();
            ProxArray.Add(value);
            if (ProxArray.Count > ProxAvgLen)
                ProxArray.RemoveRange(0, ProxArray.Count - ProxAvgLen);
            return value;
        }

        /// <summary>
        /// This and each setter below map true to 1 and false to 0, then call the base class's int
        /// overload of the same name.
        /// </summary>
        public void Set_PON(bool en)
        {
            base.Set_PON(en ? 1 : 0);
        }

        public void Set_PRX_EN(bool en)
        {
            base.Set_PRX_EN(en ? 1 : 0);
        }

        public void Set_ALS_EN(bool en)
        {
            base.Set_ALS_EN(en ? 1 : 0);
        }

        public void Set_LUX_EN(bool en)
        {
            base.Set_LUX_EN(en ? 1 : 0);
        }

        public void Set_RAMP_EN(bool en)
        {
            base.Set_RAMP_EN(en ? 1 : 0);
        }

        public void Set_PWM_EN(bool en)
        {
            base.Set_PWM_EN(en ? 1 : 0);
        }

        public void Set_DLS_EN(bool en)
        {
            base.Set_DLS_EN(en ? 1 : 0);
        }

        public void Set_PRX_IEN(bool en)
        {
            base.Set_PRX_IEN(en ? 1 : 0);
        }

        public void Set_ALS_IEN(bool en)
        {
            base.Set_ALS_IEN(en ? 1 : 0);
        }

        public void Set_LUX_IEN(bool en)
        {
            base.Set_LUX_IEN(en ? 1 : 0);
        }

        public void Set_FILT13_IEN(bool en)
        {
            base.Set_FILT13_IEN(en ? 1 : 0);
        }

        public void Set_FILTP_IEN(bool en)
        {
            base.Set_FILTP_IEN(en ? 1 : 0);
        }

        public void Set_PWM_IEN(bool en)
        {
            base.Set_PWM_IEN(en ? 1 : 0);
        }

        public void Set_ALSReduce(bool en)
        {
            base.Set_ALSReduce(en ? 1 : 0);
        }

        public void Set_PrxLP(bool en)
        {
            base.Set_PrxLP(en ? 1 : 0);
        }

        public void Set_Pfilt_EN(bool en)
        {
            base.Set_Pfilt_EN(en ? 1 : 0);
        }

        public void Set_IntrALS(bool en)
        {
            base.Set_IntrALS(en ? 1 : 0);
        }
    }
}
