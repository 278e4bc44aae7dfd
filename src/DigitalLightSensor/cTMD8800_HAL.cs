/*
 * Drives a light and proximity sensor over I2C by mapping its register addresses to getter and
 * setter methods. Most of these methods call the inherited I2C primitives and then mirror the
 * value into the Device struct. Nested parser classes split the control, ALS control, proximity
 * control, persistence and PWM words into bit fields by mask and shift. Field setters such as
 * Set_Again read the live register, change one field in a parser and write the whole word back.
 * Device is only a cache: it changes when a method here reads or writes a register, or when
 * outside code assigns it.
 */
using System.Threading;


namespace DigitalLightSensor
{
    /// <summary>
    /// Gets its I2C primitives (HAL_I2C_ReadRegByte, HAL_I2C_ReadRegWord, HAL_I2C_ReadRegBytes,
    /// WriteRegWord and API_I2C_WriteReadI2C) from cMB2_API_I2C, and every device access in this
    /// class goes through one of them.
    /// </summary>
    public class cTMD8800_HAL : cMB2_API_I2C
    {

            //registers
            static byte rControl = 0x00;
            /// <summary>
            /// These are the device register addresses. Word registers sit at even addresses two
            /// apart. rRev and rRevB are one apart because one is read as a word and the other as a
            /// single byte. The fields are static, so all instances share them.
            /// </summary>
            static byte rALS_Cntrl = 0x02;
            static byte rPrx_Cntrl = 0x04;
            static byte rPersist = 0x06;
            static byte rRev = 0x10;
            static byte rRevB = 0x11;
            static byte rID = 0x12;
            static byte rStatusw1s = 0x14;
            static byte rStatusw1c = 0x16;
            static byte rPwmConfig = 0x40; //configuration register for PWM generation block, sets mode of operation
            static byte rPwmDuty = 0x42; //configuration of the duty cycle
            static byte rPwmCmd = 0x44; //command register of the PWM block
            static byte rPwmState = 0x46;  //provides the state of the PWM block
            /// <summary>
            /// rLux, rProx, rChA, rChB and rBucket have getters only, and this class never writes
            /// them.
            /// </summary>
            static byte rLux = 0x80;
            static byte rProx = 0x82;
            static byte rRampSpeed = 0x86;
            static byte rLogRatio0 = 0x88;
            static byte rK0A = 0x8A;
            static byte rK0B = 0x8C;
            static byte rLogRatio1 = 0x8E;
            static byte rK1A = 0x90;
            static byte rK1B = 0x92;
            static byte rLogRatio2 = 0x94;
            static byte rK2A = 0x96;
            static byte rK2B = 0x98;
            static byte rALSSatValue = 0x9A;
            static byte rALSThreshLo = 0xA0;
            static byte rALSThreshHi = 0xA2;
            static byte rPrxThreshLo = 0xA4;
            static byte rPrxThreshHi = 0xA6;
            static byte rChA = 0xA8;
            static byte rChB = 0xAA;
            static byte rMultFactor = 0xAC;
            static byte rBucketPersist = 0xAE;
            /// <summary>
            /// rL2P0 to rL2P6 step by 2 from 0xB0 to 0xBC. Each holds a lux/PWM byte pair that
            /// Get_L2P and Set_L2P read and write together.
            /// </summary>
            static byte rL2P0 = 0xB0;
            static byte rL2P1 = 0xB2;
            static byte rL2P2 = 0xB4;
            static byte rL2P3 = 0xB6;
            static byte rL2P4 = 0xB8;
            static byte rL2P5 = 0xBA;
            static byte rL2P6 = 0xBC;
            static byte rBucket = 0xE6;

        /// <summary>
        /// Reads the single byte at 0x12. Get_ID_Reg reads the same address as a word and keeps
        /// only its low byte, and both refresh Device.ID.
        /// </summary>
        public byte Get_ID()
        { Device.ID = HAL_I2C_ReadRegByte(rID); return Device.ID; }
        /// <summary>
        /// Reads the byte at rRevB (0x11), whereas Get_Rev_Reg takes the high byte of the word at
        /// rRev (0x10). Either one overwrites Device.Rev.
        /// </summary>
        public byte Get_Rev()
        { Device.Rev = HAL_I2C_ReadRegByte(rRevB); return Device.Rev; }
        /// <summary>
        /// Each measurement read fetches a 16-bit word as a ushort, stores it in the matching
        /// Device field and returns it, so the result is 0 to 65535.
        /// </summary>
        public int Get_Lux_Reg()
        { Device.Lux = HAL_I2C_ReadRegWord(rLux); return Device.Lux; }
        public int Get_Prox_Reg()
        { Device.Prox = HAL_I2C_ReadRegWord(rProx); return Device.Prox; }
        public int Get_ChA_Count()
        { Device.ChA = HAL_I2C_ReadRegWord(rChA); return Device.ChA; }
        public int Get_ChB_Count()
        { Device.ChB = HAL_I2C_ReadRegWord(rChB); return Device.ChB; }

        // Register 0x00   
        public class cControlReg : cRegParser
        {
            /// <summary>
            /// Wraps a raw control word, built with the same 0xFFFF and 0 arguments as every other
            /// parser here. Properties cover bits 0-3, 5-7 and 9-14, and bits 4, 8 and 15 have
            /// none.
            /// </summary>
            public cControlReg(int val) : base(val, 0xFFFF, 0)
                {}

            /// <summary>
            /// Each flag is an int field given by its mask and that mask's lowest bit number. A
            /// bool twin ending in b is true only when the field equals 1, and setting it writes 1
            /// or 0.
            /// </summary>
            public int PON { get { return GetField(0x0001, 0); } set { SetField(value, 0x0001, 0); } }
            public bool PONb { get { return PON == 1; } set { PON = (value ? 1 : 0); } }
            public int PRX_EN { get { return GetField(0x0002, 1); } set { SetField(value, 0x0002, 1); } }
            public bool PRX_ENb { get { return PRX_EN == 1; } set { PRX_EN = (value ? 1 : 0); } }
            public int ALS_EN { get { return GetField(0x0004, 2); } set { SetField(value, 0x0004, 2); } }
            public bool ALS_ENb { get { return ALS_EN == 1; } set { ALS_EN = (value ? 1 : 0); } }
            public int LUX_EN { get { return GetField(0x0008, 3); } set { SetField(value, 0x0008, 3); } }
            public bool LUX_ENb { get { return LUX_EN == 1; } set { LUX_EN = (value ? 1 : 0); } }
            public int RAMP_EN { get { return GetField(0x0020, 5); } set { SetField(value, 0x0020, 5); } }
            public bool RAMP_ENb { get { return RAMP_EN == 1; } set { RAMP_EN = (value ? 1 : 0); } }
            public int PWM_EN { get { return GetField(0x0040, 6); } set { SetField(value, 0x0040, 6); } }
            public bool PWM_ENb { get { return PWM_EN == 1; } set { PWM_EN = (value ? 1 : 0); } }
            public int DLS_EN { get { return GetField(0x0080, 7); } set { SetField(value, 0x0080, 7); } }
            public bool DLS_ENb { get { return DLS_EN == 1; } set { DLS_EN = (value ? 1 : 0); } }
            /// <summary>
            /// The interrupt enables sit in the high byte, one bit each from bit 9 to bit 14.
            /// </summary>
            public int PRX_IEN { get { return GetField(0x0200, 9); } set { SetField(value, 0x0200, 9); } }
            public bool PRX_IENb { get { return PRX_IEN == 1; } set { PRX_IEN = (value ? 1 : 0); } }
            public int ALS_IEN { get { return GetField(0x0400, 10); } set { SetField(value, 0x0400, 10); } }
            public bool ALS_IENb { get { return ALS_IEN == 1; } set { ALS_IEN = (value ? 1 : 0); } }
            public int LUX_IEN { get { return GetField(0x0800, 11); } set { SetField(value, 0x0800, 11); } }
            public bool LUX_IENb { get { return LUX_IEN == 1; } set { LUX_IEN = (value ? 1 : 0); } }
            public int FILT13_IEN { get { return GetField(0x1000, 12); } set { SetField(value, 0x1000, 12); } }
            public bool FILT13_IENb { get { return FILT13_IEN == 1; } set { FILT13_IEN = (value ? 1 : 0); } }
            public int FILTP_IEN { get { return GetField(0x2000, 13); } set { SetField(value, 0x2000, 13); } }
            public bool FILTP_IENb { get { return FILTP_IEN == 1; } set { FILTP_IEN = (value ? 1 : 0); } }
            public int PWM_IEN { get { return GetField(0x4000, 14); } set { SetField(value, 0x4000, 14); } }
            public bool PWM_IENb { get { return PWM_IEN == 1; } set { PWM_IEN = (value ? 1 : 0); } }
        }
        /// <summary>
        /// Reads the live control word and refreshes Device.Control, which Set_Control_Reg then
        /// uses to decide whether power is being turned off.
        /// </summary>
        public int Get_Control_Reg()
        { Device.Control = HAL_I2C_ReadRegWord(rControl); return Device.Control; }

        /// <summary>
        /// Writes a full control word. The PON test compares bit 0 of the cached Device.Control
        /// with bit 0 of the new word, not with a fresh read. The Set_* field helpers read the
        /// register just before calling this, so the cache is current for them.
        /// </summary>
        public void Set_Control_Reg(int reg)
        { 
            int oldpon  = Device.Control & 0x01;
            int newpon = reg & 0x01;
            // When power goes from 1 to 0, it first writes 0x0001, which keeps PON and clears
            // every enable, waits 5 ms, then writes the final word. For example, a cache of 0x008F
            // and reg 0x0000 give the writes 0x0001 then 0x0000. A cache of 0x0000 gives only the
            // one write.
            if ((oldpon == 1) && (newpon == 0))
            {
                WriteRegWord(rControl, 0x0001);
                Thread.Sleep(5);
            }
            // The cast keeps only the low 16 bits, so 0x10005 goes out as 0x0005. Device.Control
            // stores the int exactly as passed.
            WriteRegWord(rControl, (ushort)reg);
            Device.Control = reg; 
        }

        // Register 0x02
        public class cALS_CntrlReg : cRegParser
        {
            /// <summary>
            /// The ALS control word holds Arep in bits 0-7 (0-255), Atime in bits 8-11, Again in
            /// bits 13-14 (0-3) and ALSReduce in bit 15. Bit 12 has no property.
            /// </summary>
            public cALS_CntrlReg(int val)
                : base(val, 0xFFFF, 0) { }

            public int Arep { get { return GetField(0x00FF, 0); } set { SetField(value, 0x00FF, 0); } }
            public int Atime { get { return GetField(0x0F00, 8); } set { SetField(value, 0x0F00, 8); } }
            public int Again { get { return GetField(0x6000, 13); } set { SetField(value, 0x6000, 13); } }
            public int ALSReduce { get { return GetField(0x8000, 15); } set { SetField(value, 0x8000, 15); } }
            public bool ALSReduceB { get { return ALSReduce == 1; } set { ALSReduce = (value ? 1 : 0); } }
        }
        /// <summary>
        /// As with the other register pairs, the getter reads and caches. The setter writes the
        /// whole word and caches the passed value without reading it back.
        /// </summary>
        public int Get_ALS_Cntrl_Reg()
        { Device.ALS_Cntrl = HAL_I2C_ReadRegWord(rALS_Cntrl); return Device.ALS_Cntrl; }
        public void Set_ALS_Cntrl_Reg(int reg)
        { WriteRegWord(rALS_Cntrl, (ushort)reg); Device.ALS_Cntrl = reg; }

        // Register 0x04
        public class cPrx_CntrlReg : cRegParser
        {
            /// <summary>
            /// The proximity control word holds Prep in bits 0-3, PrxDSLT in 4-5, LEDStrngth in
            /// 6-7, PCnt in 8-12 (0-31), PrxLP in 13 and PrxGain in 14-15, so all 16 bits have a
            /// property.
            /// </summary>
            public cPrx_CntrlReg(int val) : base(val, 0xFFFF, 0) { }
            public int Prep { get { return GetField(0x000F, 0); } set { SetField(value, 0x000F, 0); } }
            public int PrxDSLT { get { return GetField(0x0030, 4); } set { SetField(value, 0x0030, 4); } }
            public int LEDStrngth { get { return GetField(0x00C0, 6); } set { SetField(value, 0x00C0, 6); } }
            public int PCnt { get { return GetField(0x1F00, 8); } set { SetField(value, 0x1F00, 8); } }
            public int PrxLP { get { return GetField(0x2000, 13); } set { SetField(value, 0x2000, 13); } }
            public bool PrxLPb { get { return PrxLP == 1; } set { PrxLP = (value ? 1 : 0); } }
            public int PrxGain { get { return GetField(0xC000, 14); } set { SetField(value, 0xC000, 14); } }
        }
        public int Get_Prx_Cntrl_Reg()
        { Device.Prx_Cntrl = HAL_I2C_ReadRegWord(rPrx_Cntrl); return Device.Prx_Cntrl; }
        public void Set_Prx_Cntrl_Reg(int reg)
        { WriteRegWord(rPrx_Cntrl, (ushort)reg); Device.Prx_Cntrl = reg; }

        // Register 0x06
        public class cPersistReg : cRegParser
        {
            /// <summary>
            /// The persistence word holds Apersist in bits 0-3, Ppersist in 4-7, ProxRes in 8-10
            /// (0-7), Pfilt_EN in 11 and IntrALS in 12. Bits 13-15 have no property.
            /// </summary>
            public cPersistReg(int val) : base(val, 0xFFFF, 0) { }

            public int Apersist { get { return GetField(0x000F, 0); } set { SetField(value, 0x000F, 0); } }
            public int Ppersist { get { return GetField(0x00F0, 4); } set { SetField(value, 0x00F0, 4); } }
            public int ProxRes { get { return GetField(0x0700, 8); } set { SetField(value, 0x0700, 8); } }
            public int Pfilt_EN { get { return GetField(0x0800, 11); } set { SetField(value, 0x0800, 11); } }
            public bool Pfilt_ENb { get { return Pfilt_EN == 1; } set { Pfilt_EN = (value ? 1 : 0); } }
            public int IntrALS { get { return GetField(0x1000, 12); } set { SetField(value, 0x1000, 12); } }
            public bool IntrALSb { get { return IntrALS == 1; } set { IntrALS = (value ? 1 : 0); } }
        }
        public int Get_Persist_Reg()
        { Device.Persist = HAL_I2C_ReadRegWord(rPersist); return Device.Persist; }
        public void Set_Persist_Reg(int reg)
        { WriteRegWord(rPersist, (ushort)reg); Device.Persist = reg; }

        /// <summary>
        /// Returns the whole word while Device.Rev gets only the high byte, so a read of 0x1234
        /// caches 0x12 and returns 0x1234.
        /// </summary>
        public int Get_Rev_Reg()
        { ushort reg = HAL_I2C_ReadRegWord(rRev); Device.Rev = (byte)(reg >> 8); return reg; }
        /// <summary>
        /// Returns the whole word while Device.ID gets only the low byte, so a read of 0x1234
        /// caches 0x34.
        /// </summary>
        public int Get_ID_Reg()
        { ushort reg = HAL_I2C_ReadRegWord(rID); Device.ID = (byte)(reg & 0xff); return reg; }
        /// <summary>
        /// Both status getters write to the one Device.StatusReg field, so it holds whichever of
        /// the two registers was read last.
        /// </summary>
        public int Get_Statusw1s_Reg()
        { Device.StatusReg = HAL_I2C_ReadRegWord(rStatusw1s); return Device.StatusReg; }
        public int Get_Statusw1c_Reg()
        { Device.StatusReg = HAL_I2C_ReadRegWord(rStatusw1c); return Device.StatusReg; }

        /// <summary>
        /// Writes the status word and then reads the same register again. The value read is neither
        /// returned nor cached, and Device.StatusReg is left as it was.
        /// </summary>
        public void Set_Statusw1s_Reg(int reg)
        { WriteRegWord(rStatusw1s, (ushort)reg); HAL_I2C_ReadRegWord(rStatusw1s); }
        public void Set_Statusw1c_Reg(int reg)
        { WriteRegWord(rStatusw1c, (ushort)reg); HAL_I2C_ReadRegWord(rStatusw1c); }
        /// <summary>
        /// These read the PWM config, duty, command and state registers. The state register has a
        /// getter and a parser but no setter.
        /// </summary>
        public int Get_PwmConfigReg()
        { ushort reg = HAL_I2C_ReadRegWord(rPwmConfig); Device.PwmConfig = reg; return reg; }
        public int Get_PwmDutyReg()
        { ushort reg = HAL_I2C_ReadRegWord(rPwmDuty); Device.PwmDuty = reg; return reg; }
        public int Get_PwmCmdReg()
        { ushort reg = HAL_I2C_ReadRegWord(rPwmCmd); Device.PwmCmd = reg; return reg; }
        public int Get_PwmStateReg()
        { ushort reg = HAL_I2C_ReadRegWord(rPwmState); Device.PwmState = reg; return reg; }

        /// <summary>
        /// The config, duty and command setters write the whole word and cache the passed value.
        /// </summary>
        public void Set_PwmConfigReg(int reg)
        { WriteRegWord(rPwmConfig, (ushort)reg); Device.PwmConfig = reg; }
        public void Set_PwmDutyReg(int reg)
        { WriteRegWord(rPwmDuty, (ushort)reg); Device.PwmDuty = reg; }
        public void Set_PwmCmdReg(int reg)
        { WriteRegWord(rPwmCmd, (ushort)reg); Device.PwmCmd = reg; }

        public int Get_ALSThreshLow()
        { Device.ALSThreshLow = HAL_I2C_ReadRegWord(rALSThreshLo); return Device.ALSThreshLow; }

        public int Get_ALSThreshHigh()
        { Device.ALSThreshHigh = HAL_I2C_ReadRegWord(rALSThreshHi); return Device.ALSThreshHigh; }

        public int Get_PrxThreshLow()
        { Device.PrxThreshLow = HAL_I2C_ReadRegWord(rPrxThreshLo); return Device.PrxThreshLow; }

        public int Get_PrxThreshHigh()
        { Device.PrxThreshHigh = HAL_I2C_ReadRegWord(rPrxThreshHi); return Device.PrxThreshHigh; }

        public void Set_ALSThreshLow(int reg)
        { WriteRegWord(rALSThreshLo, (ushort)reg); Device.ALSThreshLow = reg; }

        public void Set_ALSThreshHigh(int reg)
        { WriteRegWord(rALSThreshHi, (ushort)reg); Device.ALSThreshHigh = reg; }

        public void Set_PrxThreshLow(int reg)
        { WriteRegWord(rPrxThreshLo, (ushort)reg); Device.PrxThreshLow = reg; }

        public void Set_PrxThreshHigh(int reg)
        { WriteRegWord(rPrxThreshHi, (ushort)reg); Device.PrxThreshHigh = reg; }

        /// <summary>
        /// Index 0, 1 or 2 selects rLogRatio0, 1 or 2, reads it and refreshes the matching Device
        /// field. Any other index reads nothing and returns -1, a value a 16-bit read can never
        /// produce.
        /// </summary>
        public int Get_LogRatio(int index)
        {
            int ret = -1;
            switch (index)
            {
                case 0: Device.LogRatio0 = HAL_I2C_ReadRegWord(rLogRatio0); ret = Device.LogRatio0; break;
                case 1: Device.LogRatio1 = HAL_I2C_ReadRegWord(rLogRatio1); ret = Device.LogRatio1; break;
                case 2: Device.LogRatio2 = HAL_I2C_ReadRegWord(rLogRatio2); ret = Device.LogRatio2; break;
                default: break;
            }
            return ret;
        }
        /// <summary>
        /// Any index other than 0, 1 or 2 falls through: nothing is written and the cache is
        /// unchanged.
        /// </summary>
        public void Set_LogRatio(int index, int value)
        {
            switch (index)
            {
                case 0: WriteRegWord(rLogRatio0, (ushort)value); Device.LogRatio0 = value; break;
                case 1: WriteRegWord(rLogRatio1, (ushort)value); Device.LogRatio1 = value; break;
                case 2: WriteRegWord(rLogRatio2, (ushort)value); Device.LogRatio2 = value; break;
                default: break;
            }
        }
 
        /// <summary>
        /// Uses the same index scheme as Get_LogRatio over rK0A, rK1A and rK2A, returning -1 for an
        /// unknown index.
        /// </summary>
        public int Get_Ka(int index)
        {
            int ret = -1;
            switch (index)
            {
                case 0: Device.K0A = HAL_I2C_ReadRegWord(rK0A); ret = Device.K0A; break;
                case 1: Device.K1A = HAL_I2C_ReadRegWord(rK1A); ret = Device.K1A; break;
                case 2: Device.K2A = HAL_I2C_ReadRegWord(rK2A); ret = Device.K2A; break;
                default: break;
            }
            return ret;
        }
        public void Set_Ka(int index, int value)
        {
            switch (index)
            {
                case 0: WriteRegWord(rK0A, (ushort)value); Device.K0A = value; break;
                case 1: WriteRegWord(rK1A, (ushort)value); Device.K1A = value; break;
                case 2: WriteRegWord(rK2A, (ushort)value); Device.K2A = value; break;
                default: break;
            }
        }

        /// <summary>
        /// Uses the same index scheme over rK0B, rK1B and rK2B.
        /// </summary>
        public int Get_Kb(int index)
        {
            int ret = -1;
            switch (index)
            {
                case 0: Device.K0B = HAL_I2C_ReadRegWord(rK0B); ret = Device.K0B; break;
                case 1: Device.K1B = HAL_I2C_ReadRegWord(rK1B); ret = Device.K1B; break;
                case 2: Device.K2B = HAL_I2C_ReadRegWord(rK2B); ret = Device.K2B; break;
                default: break;
            }
            return ret;
        }
        public void Set_Kb(int index, int value)
        {
            switch (index)
            {
                case 0: WriteRegWord(rK0B, (ushort)value); Device.K0B = value; break;
                case 1: WriteRegWord(rK1B, (ushort)value); Device.K1B = value; break;
                case 2: WriteRegWord(rK2B, (ushort)value); Device.K2B = value; break;
                default: break;
            }
        }

        /// <summary>
        /// Reads the saturation value as an ordinary word, while Set_ALSSatValue writes it through
        /// a raw buffer.
        /// </summary>
        public int Get_ALSSatValue()
        { Device.ALSSaturationValue = HAL_I2C_ReadRegWord(rALSSatValue); return Device.ALSSaturationValue; }
        /// <summary>
        /// Builds the I2C buffer by hand: the register address, the low byte, the high byte, then
        /// four zero bytes, and sends all seven. For example, 0x1234 becomes {0x9A, 0x34, 0x12, 0,
        /// 0, 0, 0}. The byte casts drop bits above bit 15.
        /// </summary>
        public void Set_ALSSatValue(int value)
        {
            byte[] reg = { rALSSatValue, (byte)(value & 0xff), (byte)(value >> 8), 0, 0, 0, 0 };
            API_I2C_WriteReadI2C((byte)(reg.Length), 0, reg);
            Device.ALSSaturationValue = value;
        }
        /// <summary>
        /// These read the multiplier, ramp speed, bucket and bucket persistence registers. rBucket
        /// has no setter.
        /// </summary>
        public int Get_MultFactorReg()
        { Device.MultFactor = HAL_I2C_ReadRegWord(rMultFactor); return Device.MultFactor; }
        public int Get_RampSpeedReg()
        { Device.RampSpeed = HAL_I2C_ReadRegWord(rRampSpeed); return Device.RampSpeed; }
        public int Get_Bucket()
        { Device.Bucket = HAL_I2C_ReadRegWord(rBucket); return Device.Bucket; }
        public int Get_BucketPersist()
        { Device.BucketPersist = HAL_I2C_ReadRegWord(rBucketPersist); return Device.BucketPersist; }


        public void Set_MultFactorReg(int reg)
        { WriteRegWord(rMultFactor, (ushort)reg); Device.MultFactor = reg; }
        public void Set_RampSpeedReg(int reg)
        { WriteRegWord(rRampSpeed, (ushort)reg); Device.RampSpeed = reg; }
        public void Set_BucketPersist(int reg)
        { WriteRegWord(rBucketPersist, (ushort)reg); Device.BucketPersist = reg; }

        /// <summary>
        /// Index 0-6 picks one of rL2P0 to rL2P6. Get_L2P reads both bytes and refreshes both the
        /// lux and PWM caches for that entry, then this method returns the lux byte. An index out
        /// of range returns -1. The ref arguments work because Device is a field, so Get_L2P writes
        /// straight into it.
        /// </summary>
        public int Get_L2PLux(int index)
        {
            int ret = -1;
            switch (index)
            {
                case 0: Get_L2P(rL2P0, ref Device.L2PLux0, ref Device.L2PPwm0); ret = Device.L2PLux0; break;
                case 1: Get_L2P(rL2P1, ref Device.L2PLux1, ref Device.L2PPwm1); ret = Device.L2PLux1; break;
                case 2: Get_L2P(rL2P2, ref Device.L2PLux2, ref Device.L2PPwm2); ret = Device.L2PLux2; break;
                case 3: Get_L2P(rL2P3, ref Device.L2PLux3, ref Device.L2PPwm3); ret = Device.L2PLux3; break;
                case 4: Get_L2P(rL2P4, ref Device.L2PLux4, ref Device.L2PPwm4); ret = Device.L2PLux4; break;
                case 5: Get_L2P(rL2P5, ref Device.L2PLux5, ref Device.L2PPwm5); ret = Device.L2PLux5; break;
                case 6: Get_L2P(rL2P6, ref Device.L2PLux6, ref Device.L2PPwm6); ret = Device.L2PLux6; break;
                default: break;
            }
            return ret;
        }
        /// <summary>
        /// The entry is sent as one two-byte write, so this pairs the new lux with the cached PWM
        /// for the same index. Read the entry first with Get_L2PLux or Get_L2PPwm so the cached PWM
        /// matches the device. Otherwise the cached PWM, which is 0 in a fresh struct, goes out
        /// instead.
        /// </summary>
        public void Set_L2PLux(int index, int value)
        {
            // Only the low 8 bits are kept, so 300 becomes 44.
            byte val = (byte)(value & 0xff);
            switch (index)
            {
                case 0: Device.L2PLux0 = val; Set_L2P(rL2P0, Device.L2PLux0, Device.L2PPwm0); break;
                case 1: Device.L2PLux1 = val; Set_L2P(rL2P1, Device.L2PLux1, Device.L2PPwm1); break;
                case 2: Device.L2PLux2 = val; Set_L2P(rL2P2, Device.L2PLux2, Device.L2PPwm2); break;
                case 3: Device.L2PLux3 = val; Set_L2P(rL2P3, Device.L2PLux3, Device.L2PPwm3); break;
                case 4: Device.L2PLux4 = val; Set_L2P(rL2P4, Device.L2PLux4, Device.L2PPwm4); break;
                case 5: Device.L2PLux5 = val; Set_L2P(rL2P5, Device.L2PLux5, Device.L2PPwm5); break;
                case 6: Device.L2PLux6 = val; Set_L2P(rL2P6, Device.L2PLux6, Device.L2PPwm6); break;
                default: break;
            }
        }

        /// <summary>
        /// Reads two bytes starting at addr and takes the first as lux and the second as PWM, each
        /// 0-255.
        /// </summary>
        public void Get_L2P(byte addr, ref int lux, ref int pwm)
        {
            byte[] val = new byte[2];
            HAL_I2C_ReadRegBytes(addr, 2, val);
            lux = val[0];
            pwm = val[1];
        }
        /// <summary>
        /// Writes addr, then the lux byte, then the PWM byte as one three-byte buffer. Values above
        /// 255 lose their upper bits in the casts.
        /// </summary>
        public void Set_L2P(byte addr, int lux, int pwm)
        {
            byte[] reg = { addr, (byte)lux, (byte)pwm };
            API_I2C_WriteReadI2C((byte)(reg.Length), 0, reg);
        }

        /// <summary>
        /// Mirrors Get_L2PLux with the same two-byte read and cache refresh, but returns the PWM
        /// byte.
        /// </summary>
        public int Get_L2PPwm(int index)
        {
            int ret = -1;
            switch (index)
            {
                case 0: Get_L2P(rL2P0, ref Device.L2PLux0, ref Device.L2PPwm0); ret = Device.L2PPwm0; break;
                case 1: Get_L2P(rL2P1, ref Device.L2PLux1, ref Device.L2PPwm1); ret = Device.L2PPwm1; break;
                case 2: Get_L2P(rL2P2, ref Device.L2PLux2, ref Device.L2PPwm2); ret = Device.L2PPwm2; break;
                case 3: Get_L2P(rL2P3, ref Device.L2PLux3, ref Device.L2PPwm3); ret = Device.L2PPwm3; break;
                case 4: Get_L2P(rL2P4, ref Device.L2PLux4, ref Device.L2PPwm4); ret = Device.L2PPwm4; break;
                case 5: Get_L2P(rL2P5, ref Device.L2PLux5, ref Device.L2PPwm5); ret = Device.L2PPwm5; break;
                case 6: Get_L2P(rL2P6, ref Device.L2PLux6, ref Device.L2PPwm6); ret = Device.L2PPwm6; break;
                default: break;
            }
            return ret;
        }
        /// <summary>
        /// Mirrors Set_L2PLux: it stores the masked PWM and resends it with the cached lux, so the
        /// lux cache must be current too.
        /// </summary>
        public void Set_L2PPwm(int index, int value)
        {
            byte val = (byte)(value & 0xff);
            switch (index)
            {
                case 0: Device.L2PPwm0 = val; Set_L2P(rL2P0, Device.L2PLux0, Device.L2PPwm0); break;
                case 1: Device.L2PPwm1 = val; Set_L2P(rL2P1, Device.L2PLux1, Device.L2PPwm1); break;
                case 2: Device.L2PPwm2 = val; Set_L2P(rL2P2, Device.L2PLux2, Device.L2PPwm2); break;
                case 3: Device.L2PPwm3 = val; Set_L2P(rL2P3, Device.L2PLux3, Device.L2PPwm3); break;
                case 4: Device.L2PPwm4 = val; Set_L2P(rL2P4, Device.L2PLux4, Device.L2PPwm4); break;
                case 5: Device.L2PPwm5 = val; Set_L2P(rL2P5, Device.L2PLux5, Device.L2PPwm5); break;
                case 6: Device.L2PPwm6 = val; Set_L2P(rL2P6, Device.L2PLux6, Device.L2PPwm6); break;
                default: break;
            }
        }
        
        /// <summary>
        /// These control-word helpers each fetch the live register, which refreshes Device.Control,
        /// change one field and hand the whole word to Set_Control_Reg. That way, the power-down
        /// step runs when Set_PON(0) turns PON from 1 to 0.
        /// </summary>
        public void Set_PON(int en)
        { cControlReg reg = new cControlReg(Get_Control_Reg()); reg.PON = en; Set_Control_Reg(reg.Contents); }
        public void Set_PRX_EN(int en)
        { cControlReg reg = new cControlReg(Get_Control_Reg()); reg.PRX_EN = en; Set_Control_Reg(reg.Contents); }
        public void Set_ALS_EN(int en)
        { cControlReg reg = new cControlReg(Get_Control_Reg()); reg.ALS_EN = en; Set_Control_Reg(reg.Contents); }
        public void Set_LUX_EN(int en)
        { cControlReg reg = new cControlReg(Get_Control_Reg()); reg.LUX_EN = en; Set_Control_Reg(reg.Contents); }
        public void Set_RAMP_EN(int en)
        { cControlReg reg = new cControlReg(Get_Control_Reg()); reg.RAMP_EN = en; Set_Control_Reg(reg.Contents); }
        public void Set_PWM_EN(int en)
        { cControlReg reg = new cControlReg(Get_Control_Reg()); reg.PWM_EN = en; Set_Control_Reg(reg.Contents); }
        public void Set_DLS_EN(int en)
        { cControlReg reg = new cControlReg(Get_Control_Reg()); reg.DLS_EN = en; Set_Control_Reg(reg.Contents); }

        /// <summary>
        /// The interrupt-enable helpers follow the same pattern. With PON at 1, changing one of
        /// them leaves PON at 1, so no power-down step happens.
        /// </summary>
        public void Set_PRX_IEN(int en)
        { cControlReg reg = new cControlReg(Get_Control_Reg()); reg.PRX_IEN = en; Set_Control_Reg(reg.Contents); }
        public void Set_ALS_IEN(int en)
        { cControlReg reg = new cControlReg(Get_Control_Reg()); reg.ALS_IEN = en; Set_Control_Reg(reg.Contents); }
        public void Set_LUX_IEN(int en)
        { cControlReg reg = new cControlReg(Get_Control_Reg()); reg.LUX_IEN = en; Set_Control_Reg(reg.Contents); }
        public void Set_FILT13_IEN(int en)
        { cControlReg reg = new cControlReg(Get_Control_Reg()); reg.FILT13_IEN = en; Set_Control_Reg(reg.Contents); }
        public void Set_FILTP_IEN(int en)
        { cControlReg reg = new cControlReg(Get_Control_Reg()); reg.FILTP_IEN = en; Set_Control_Reg(reg.Contents); }
        public void Set_PWM_IEN(int en)
        { cControlReg reg = new cControlReg(Get_Control_Reg()); reg.PWM_IEN = en; Set_Control_Reg(reg.Contents); }

        /// <summary>
        /// These use the same read-modify-write pattern on the ALS control word through
        /// Set_ALS_Cntrl_Reg, which has no power step.
        /// </summary>
        public void Set_Arep(int val)
        { cALS_CntrlReg reg = new cALS_CntrlReg(Get_ALS_Cntrl_Reg()); reg.Arep = val; Set_ALS_Cntrl_Reg(reg.Contents); }
        public void Set_Atime(int val)
        { cALS_CntrlReg reg = new cALS_CntrlReg(Get_ALS_Cntrl_Reg()); reg.Atime = val; Set_ALS_Cntrl_Reg(reg.Contents); }
        public void Set_Again(int val)
        { cALS_CntrlReg reg = new cALS_CntrlReg(Get_ALS_Cntrl_Reg()); reg.Again = val; Set_ALS_Cntrl_Reg(reg.Contents); }
        public void Set_ALSReduce(int val)
        { cALS_CntrlReg reg = new cALS_CntrlReg(Get_ALS_Cntrl_Reg()); reg.ALSReduce = val; Set_ALS_Cntrl_Reg(reg.Contents); }

        /// <summary>
        /// The proximity control fields use the same pattern through Set_Prx_Cntrl_Reg.
        /// </summary>
        public void Set_PrxGain(int val)
        { cPrx_CntrlReg reg = new cPrx_CntrlReg(Get_Prx_Cntrl_Reg()); reg.PrxGain = val; Set_Prx_Cntrl_Reg(reg.Contents); }
        public void Set_PrxLP(int val)
        { cPrx_CntrlReg reg = new cPrx_CntrlReg(Get_Prx_Cntrl_Reg()); reg.PrxLP = val; Set_Prx_Cntrl_Reg(reg.Contents); }
        public void Set_PCnt(int val)
        { cPrx_CntrlReg reg = new cPrx_CntrlReg(Get_Prx_Cntrl_Reg()); reg.PCnt = val; Set_Prx_Cntrl_Reg(reg.Contents); }
        public void Set_LEDStrngth(int val)
        { cPrx_CntrlReg reg = new cPrx_CntrlReg(Get_Prx_Cntrl_Reg()); reg.LEDStrngth = val; Set_Prx_Cntrl_Reg(reg.Contents); }
        public void Set_PrxDSLT(int val)
        { cPrx_CntrlReg reg = new cPrx_CntrlReg(Get_Prx_Cntrl_Reg()); reg.PrxDSLT = val; Set_Prx_Cntrl_Reg(reg.Contents); }
        public void Set_Prep(int val)
        { cPrx_CntrlReg reg = new cPrx_CntrlReg(Get_Prx_Cntrl_Reg()); reg.Prep = val; Set_Prx_Cntrl_Reg(reg.Contents); }

        /// <summary>
        /// The persistence fields use the same pattern through Set_Persist_Reg.
        /// </summary>
        public void Set_Apersist(int val)
        { cPersistReg reg = new  cPersistReg(Get_Persist_Reg()); reg.Apersist = val; Set_Persist_Reg(reg.Contents); }
        public void Set_Ppersist(int val)
        { cPersistReg reg = new cPersistReg(Get_Persist_Reg()); reg.Ppersist = val; Set_Persist_Reg(reg.Contents); }
        public void Set_ProxRes(int val)
        { cPersistReg reg = new cPersistReg(Get_Persist_Reg()); reg.ProxRes = val; Set_Persist_Reg(reg.Contents); }
        public void Set_Pfilt_EN(int val)
        { cPersistReg reg = new cPersistReg(Get_Persist_Reg()); reg.Pfilt_EN = val; Set_Persist_Reg(reg.Contents); }
        public void Set_IntrALS(int val)
        { cPersistReg reg = new cPersistReg(Get_Persist_Reg()); reg.IntrALS = val; Set_Persist_Reg(reg.Contents); }

        /// <summary>
        /// The PWM config fields use the same pattern with cPWMConfigReg, which is declared further
        /// down.
        /// </summary>
        public void Set_PwmMode(int val)
        { cPWMConfigReg reg = new cPWMConfigReg(Get_PwmConfigReg()); reg.pwmmode = val; Set_PwmConfigReg(reg.Contents); }
        public void Set_PwmMinCur(int val)
        { cPWMConfigReg reg = new cPWMConfigReg(Get_PwmConfigReg()); reg.pwmmincur = val; Set_PwmConfigReg(reg.Contents); }
        /// <summary>
        /// Duty and command have no parser, so the caller's value replaces the whole register with
        /// no read first.
        /// </summary>
        public void Set_PwmDuty(int val)
        { Set_PwmDutyReg(val); }

        public void Set_PwmCmd(int val)
        { Set_PwmCmdReg(val); }
        
        /// <summary>
        /// The PWM config word holds pwmmode in bits 0-1 and pwmmincur in bits 2-3, each 0-3. The
        /// upper 12 bits have no property.
        /// </summary>
        public class cPWMConfigReg : cRegParser
        {
            public cPWMConfigReg(int val) : base(val, 0xffff, 0)
            { }
            public int pwmmode { get { return GetField(0x0003, 0); } set { SetField(value, 0x0003, 0); } }
            public int pwmmincur { get { return GetField(0x000c, 2); } set { SetField(value, 0x000c, 2); } }
        }

        /// <summary>
        /// Parses the 2-bit state field of a word such as the one Get_PwmStateReg returns.
        /// </summary>
        public class cPWMStateReg : cRegParser
        {
            public cPWMStateReg(int val) : base(val, 0xffff, 0)
            { }
            public int pwmstate { get { return GetField(0x0003, 0); } set { SetField(value, 0x0003, 0); } }
        }



        /// <summary>
        /// Caches the last value this object read or wrote for each register. The struct lives in
        /// the public Device field, so the methods here update it in place. A copy a caller takes
        /// is a snapshot that does not follow later reads. A new instance starts with every field
        /// at 0.
        /// </summary>
        public struct SensorData
        {
            /// <summary>
            /// ID and Rev are bytes, and every other field is an int even where the register is 8
            /// or 16 bits wide.
            /// </summary>
            public byte ID;
            public byte Rev;

            public int Lux;
            public int Prox;
            public int ChA;
            public int ChB;
            public int Control;
            public int ALS_Cntrl;
            public int Prx_Cntrl;
            public int Persist;
            /// <summary>
            /// The w1s and w1c status registers share this field.
            /// </summary>
            public int StatusReg;
            public int PwmConfig;
            public int PwmDuty;
            public int PwmCmd;
            public int PwmState;
            public int ALSThreshLow;
            public int ALSThreshHigh;
            public int PrxThreshLow;
            public int PrxThreshHigh;

            /// <summary>
            /// These are the calibration sets LogRatio, KA and KB for indices 0, 1 and 2, filled by
            /// Get_LogRatio, Get_Ka and Get_Kb.
            /// </summary>
            public int LogRatio0;
            public int K0A;
            public int K0B;

            public int LogRatio1;
            public int K1A;
            public int K1B;

            public int LogRatio2;
            public int K2A;
            public int K2B;


            public int ALSSaturationValue;

            public int MultFactor;

            /// <summary>
            /// These are the seven lux/PWM pairs, one per rL2P register. The L2P setters take the
            /// partner value from here, so load each pair before changing either half.
            /// </summary>
            public int L2PPwm0;
            public int L2PLux0;
            public int L2PPwm1;
            public int L2PLux1;
            public int L2PPwm2;
            public int L2PLux2;
            public int L2PPwm3;
            public int L2PLux3;
            public int L2PPwm4;
            public int L2PLux4;
            public int L2PPwm5;
            public int L2PLux5;
            public int L2PPwm6;
            public int L2PLux6;

            public int RampSpeed;
            public int Bucket;
            public int BucketPersist;
        }

           //Device
           public   SensorData Device;


    }
}
