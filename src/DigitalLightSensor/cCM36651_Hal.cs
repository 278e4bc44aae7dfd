/*
 * Drives a two-address light sensor, a color part and a proximity part, over I2C through the
 * inherited bridge class. Each chip register has a local shadow object, and each Set_ method
 * updates the public Device struct and that shadow, then writes the whole shadow byte to the chip.
 * Get_ methods read only the shadows, never the chip. Init clears CONF1 on both addresses with
 * retries and then calls Reset, which zeroes every shadow, register and Device field. Get_Data and
 * Get_CS_Data read raw channel words and the proximity byte into Device, then derive Lux and CT
 * from the stored values.
 */
using System;
using System.Windows.Forms;

namespace DigitalLightSensor {
  public class cCM36651_Hal : cMB2_API_I2C {
    /// <summary>
    /// Both tables are indexed by the ALS_IT setting 0–3: ALS_IntegTime2ms looks up milliseconds,
    /// and CalcLux looks up the per-count factor, which halves at each longer time after the first
    /// step.
    /// </summary>
    public int[] ALS_IntegTime = new int[] { 80, 160, 320, 640 };
    public double[] ALS_Sensitivity = new double[] { 0.18, 0.088, 0.044, 0.022 };

    private static byte CSAddr = 0x18;      // Color Sensor slave address
    private static byte PSAddr = 0x19;      // Proximity Sensor slave address
    private static byte ARAddr = 0x0C;      // Alert Response smbus host slave address

    // Color sensor registers
    private static byte rCS_CONF1 = 0x00;
    /// <summary>
    /// Register offsets overlap with the proximity set below (both start at 0x00), so each write
    /// pairs an offset with the matching slave address.
    /// </summary>
    private static byte rCS_CONF2 = 0x01;
    private static byte rALS_WH_M = 0x02;
    private static byte rALS_WH_L = 0x03;
    private static byte rALS_WL_M = 0x04;
    private static byte rALS_WL_L = 0x05;
    private static byte rCS_CONF3 = 0x06;

    // Proximity sensor registers
    private static byte rPS_CONF1 = 0x00;
    private static byte rPS_THD = 0x01;
    private static byte rPS_CANC = 0x02;
    private static byte rPS_CONF2 = 0x03;

    /// <summary>
    /// Shadow of CONF1; each property reads or writes one bit field by mask and shift: ALS_PERS in
    /// bits 5–4, ALS_INT_EN in bit 1, CS_SD in bit 0.
    /// </summary>
    protected class cCS_CONF1_REG : cRegParser {
      public cCS_CONF1_REG (int value) : base(value,0xFF,0x00) {}
      public int ALS_PERS {
        get {return GetField(0x30,4);}
        set {SetField(value,0x30,4);}
      }
      public int ALS_INT_EN {
        get {return GetField(0x02, 1);}
        set { SetField(value, 0x02, 1); }
      }
      public int CS_SD {
        get { return GetField(0x01, 0); }
        set { SetField(value, 0x01, 0); }
      }
    }

    /// <summary>
    /// CS_Mode sits in bit 6 and CS_CH in bits 5–4 of the same byte, so setting one rewrites the
    /// other from the shadow.
    /// </summary>
    protected class cCS_CONF2_REG : cRegParser {
      public cCS_CONF2_REG (int value) : base(value,0xFF,0x00) {}
      public int CS_Mode {
        get { return GetField(0x40, 6); }
        set { SetField(value, 0x40, 6); }
      }
      public int CS_CH {
        get { return GetField(0x30, 4); }
        set { SetField(value, 0x30, 4); }
      }
    }

    /// <summary>
    /// Threshold bytes use the whole register through Contents; Set_ALS_WH fills this one with the
    /// high byte and the _L register with the low byte.
    /// </summary>
    protected class cALS_WH_M_REG : cRegParser {
      public cALS_WH_M_REG (int value) : base(value,0xFF,0x00) {}
      public int ALS_WH {
        get { return Contents; }
        set { Contents = value; }
      }
    }

    protected class cALS_WH_L_REG : cRegParser {
      public cALS_WH_L_REG (int value) : base(value,0xFF,0x00) {}
      public int ALS_WH {
        get { return Contents; }
        set { Contents = value; }
      }
    }

    protected class cALS_WL_M_REG : cRegParser {
      public cALS_WL_M_REG (int value) : base(value,0xFF,0x00) {}
      public int ALS_WL {
        get { return Contents; }
        set { Contents = value; }
      }
    }

    protected class cALS_WL_L_REG : cRegParser {
      public cALS_WL_L_REG (int value) : base(value,0xFF,0x00) {}
      public int ALS_WL {
        get { return Contents; }
        set { Contents = value; }
      }
    }

    /// <summary>
    /// Four 2-bit integration time fields share one byte, from R_IT in bits 7–6 down to W_IT in
    /// bits 1–0.
    /// </summary>
    protected class cCS_CONF3_REG : cRegParser {
      public cCS_CONF3_REG (int value) : base(value,0xFF,0x00) {}
      public int R_IT {
        get { return GetField(0xC0, 6); }
        set { SetField(value, 0xC0, 6); }
      }
      public int ALS_IT {
        get { return GetField(0x30, 4); }
        set { SetField(value, 0x30, 4); }
      }
      public int B_IT {
        get { return GetField(0x0C, 2); }
        set { SetField(value, 0x0C, 2); }
      }
      public int W_IT {
        get { return GetField(0x03, 0); }
        set { SetField(value, 0x03, 0); }
      }
    }

    /// <summary>
    /// PS_CONF1 packs PS_DR (7–6), PS_IT (5–4), PS_PERS (3–2), PS_INT_EN (bit 1) and PS_SD (bit 0).
    /// </summary>
    protected class cPS_CONF1_REG : cRegParser {
      public cPS_CONF1_REG (int value) : base(value, 0xFF, 0x00) { }
      public int PS_DR {
        get { return GetField(0xC0, 6); }
        set { SetField(value, 0xC0, 6); }
      }
      public int PS_IT {
        get { return GetField(0x30, 4); }
        set { SetField(value, 0x30, 4); }
      }
      public int PS_PERS {
        get { return GetField(0x0C, 2); }
        set { SetField(value, 0x0C, 2); }
      }
      public int PS_INT_EN {
        get { return GetField(0x02, 1); }
        set { SetField(value, 0x02, 1); }
      }
      public int PS_SD {
        get { return GetField(0x01, 0); }
        set { SetField(value, 0x01, 0); }
      }
    }

    protected class cPS_THD_REG : cRegParser {
      public cPS_THD_REG (int value) : base(value, 0xFF, 0x00) { }
      public int PS_TH {
        get { return Contents; }
        set { Contents = value; }
      }
    }

    protected class cPS_CANC_REG : cRegParser {
      public cPS_CANC_REG (int value) : base(value, 0xFF, 0x00) { }
      public int PS_CAN {
        get { return Contents; }
        set { Contents = value; }
      }
    }

    /// <summary>
    /// Only bits 4, 2, 1 and 0 are mapped; unmapped bits keep whatever the shadow holds, which is 0
    /// after Reset.
    /// </summary>
    protected class cPS_CONF2_REG : cRegParser {
      public cPS_CONF2_REG (int value) : base(value, 0xFF, 0x00) { }
      public int PS_MS {
        get { return GetField(0x10, 4); }
        set { SetField(value, 0x10, 4); }
      }
      public int PS_DIR_INT {
        get { return GetField(0x04, 2); }
        set { SetField(value, 0x04, 2); }
      }
      public int PS_SMART_PERS {
        get { return GetField(0x02, 1); }
        set { SetField(value, 0x02, 1); }
      }
      public int PS_HYS {
        get { return GetField(0x01, 0); }
        set { SetField(value, 0x01, 0); }
      }
    }

    /// <summary>
    /// Holds the last values sent through the setters plus the latest readings and derived Lux and
    /// CT. As a struct held in a public field, copying Device gives a snapshot that later reads do
    /// not update.
    /// </summary>
    public struct SensorData {
      public byte CS_SD;
      public byte ALS_INT_EN;
      public byte ALS_PERS;
      public byte CS_Mode;
      public byte CS_CH;
      public ushort ALS_WH;
      public ushort ALS_WL;
      public byte R_IT;
      public byte ALS_IT;
      public byte B_IT;
      public byte W_IT;
      public byte PS_DR;
      public byte PS_IT;
      public byte PS_PERS;
      public byte PS_INT_EN;
      public byte PS_SD;
      public byte PS_TH;
      public byte PS_CAN;
      public byte PS_MS;
      public byte PS_DIR_INT;
      public byte PS_SMART_PERS;
      public byte PS_HYS;
      public ushort DataR;
      public ushort DataG;
      public ushort DataB;
      public ushort DataW;
      public double Lux;
      public double CT;
      public byte DataPS;
    }

    /// <summary>
    /// Shadows start at 0 and stay in step with the chip only as long as every write goes through
    /// the setters or Reset.
    /// </summary>
    cCS_CONF1_REG mCS_CONF1;
    cCS_CONF2_REG mCS_CONF2;
    cALS_WH_M_REG mALS_WH_M;
    cALS_WH_L_REG mALS_WH_L;
    cALS_WL_M_REG mALS_WL_M;
    cALS_WL_L_REG mALS_WL_L;
    cCS_CONF3_REG mCS_CONF3;
    cPS_CONF1_REG mPS_CONF1;
    cPS_THD_REG mPS_THD;
    cPS_CANC_REG mPS_CANC;
    cPS_CONF2_REG mPS_CONF2;

    public SensorData Device;

    public cCM36651_Hal () {
      mCS_CONF1 = new cCS_CONF1_REG(0);
      mCS_CONF2 = new cCS_CONF2_REG(0);
      mALS_WH_M = new cALS_WH_M_REG(0);
      mALS_WH_L = new cALS_WH_L_REG(0);
      mALS_WL_M = new cALS_WL_M_REG(0);
      mALS_WL_L = new cALS_WL_L_REG(0);
      mCS_CONF3 = new cCS_CONF3_REG(0);
      mPS_CONF1 = new cPS_CONF1_REG(0);
      mPS_THD = new cPS_THD_REG(0);
      mPS_CANC = new cPS_CANC_REG(0);
      mPS_CONF2 = new cPS_CONF2_REG(0);
    }

    /// <summary>
    /// Each sensor gets up to 10 attempts to write 0 to its CONF1; after a failed attempt the alert
    /// response is read to clear it before retrying. A final failure only shows a message box, and
    /// Reset runs either way.
    /// </summary>
    public void Init (bool gain, double mpy, uint IT ) {
      int i = 10;
      while (i > 0) {
        Write_Command(CSAddr, rCS_CONF1, 0x00);
        if (HAL_I2C_Get_Last_I2C_Status()) break;     // No error detected so exit loop now.
        Clear_SMB_Interrupt();      // Error detected, clear smb alert response interrupt.
        i--;
      }
      if (HAL_I2C_Get_Last_I2C_Status() == false)
        MessageBox.Show("Error initializing color sensor.");

      i = 10;
      while (i > 0) {
        Write_Command(PSAddr, rPS_CONF1, 0x00);
        if (HAL_I2C_Get_Last_I2C_Status()) break;     // No error detected so exit loop now.
        Clear_SMB_Interrupt();      // Error detected, clear smb alert response interrupt.
        i--;
      }
      if (HAL_I2C_Get_Last_I2C_Status() == false)
        MessageBox.Show("Error initializing proximity sensor.");

      Reset();
    }

    /// <summary>
    /// The buffer carries the register offset followed by one data byte; every transfer in this
    /// class uses a 65-byte buffer.
    /// </summary>
    public void Write_Command (byte add, byte cmd, byte data){
      byte[] cbuf = new byte[65];
      cbuf[0] = cmd;
      cbuf[1] = data;
      MB2_API.WriteReadI2C_HID(add, 0x02, 0, cbuf, false);
    }

    /// <summary>
    /// The channel number is sent as the command byte, and the two returned bytes land in the same
    /// buffer, low byte first: 0x34 then 0x12 gives 0x1234, which is 4660.
    /// </summary>
    public ushort Read_CS_Word (int ch) {
      byte[] cbuf = new byte[65];
      cbuf[0] = (byte)ch;
      MB2_API.WriteReadI2C_HID(CSAddr, 0x01, 0x02, cbuf, true);
      return (ushort)((cbuf[1] << 8) | (cbuf[0]));
    }

    /// <summary>
    /// Same two-byte little-endian read, but no command byte is sent first.
    /// </summary>
    public ushort Read_CS_Word() {
      byte[] cbuf = new byte[65];
      MB2_API.WriteReadI2C_HID(CSAddr, 0x00, 0x02, cbuf, true);
      return (ushort)((cbuf[1] << 8) | (cbuf[0]));
    }

    /// <summary>
    /// Reads one byte from the proximity address; the result is the first buffer byte.
    /// </summary>
    public byte Read_PS_Byte() {
      byte[] cbuf = new byte[65];
      MB2_API.WriteReadI2C_HID(PSAddr, 0x00, 0x01, cbuf, false);
      return cbuf[0];
    }

    /// <summary>
    /// Reads one byte from the alert response address, which Init uses to clear a pending alert
    /// after a failed write; the byte read is returned.
    /// </summary>
    public byte Clear_SMB_Interrupt() {
      byte[] cbuf = new byte[65];
      cbuf[0] = 0x00;
      MB2_API.WriteReadI2C_HID(ARAddr, 0x00, 0x01, cbuf, false);
      return cbuf[0];
    }

    /// <summary>
    /// Every setter follows this pattern: store the byte in Device, update the shadow field, then
    /// write the full register byte. Because fields share a byte, the other fields are rewritten
    /// from the shadow, not read from the chip.
    /// </summary>
    public void Set_CS_SD(int sd) {
      Device.CS_SD = (byte)sd;
      mCS_CONF1.CS_SD = sd;
      Write_Command(CSAddr, rCS_CONF1, mCS_CONF1.ByteValue);
    }

    /// <summary>
    /// Returns the shadow value, so it reflects the last write from this object, not a fresh chip
    /// read.
    /// </summary>
    public int Get_CS_SD() {
      return mCS_CONF1.CS_SD;
    }

    public void Set_ALS_INT_EN(int en) {
      Device.ALS_INT_EN = (byte)en;
      mCS_CONF1.ALS_INT_EN = en;
      Write_Command(CSAddr, rCS_CONF1, mCS_CONF1.ByteValue);
    }

    public int Get_ALS_INT_EN() {
      return mCS_CONF1.ALS_INT_EN;
    }

    public void Set_ALS_PERS(int pers) {
      Device.ALS_PERS = (byte)pers;
      mCS_CONF1.ALS_PERS = pers;
      Write_Command(CSAddr, rCS_CONF1, mCS_CONF1.ByteValue);
    }

    public int Get_ALS_PERS() {
      return mCS_CONF1.ALS_PERS;
    }

    public void Set_CS_Mode(int mode) {
      Device.CS_Mode = (byte)mode;
      mCS_CONF2.CS_Mode = mode;
      Write_Command(CSAddr, rCS_CONF2, mCS_CONF2.ByteValue);
    }

    public int Get_CS_Mode() {
      return mCS_CONF2.CS_Mode;
    }

    public void Set_CS_CH(int ch) {
      Device.CS_CH = (byte)ch;
      mCS_CONF2.CS_CH = ch;
      Write_Command(CSAddr, rCS_CONF2, mCS_CONF2.ByteValue);
    }

    public int Get_CS_CH() {
      return mCS_CONF2.CS_CH;
    }

    /// <summary>
    /// The 16-bit threshold is split into two register bytes, high written first: 1000 gives 3 and
    /// 232, since 3 × 256 + 232 = 1000.
    /// </summary>
    public void Set_ALS_WH(int hi) {
      Device.ALS_WH = (ushort)hi;
      mALS_WH_M.ALS_WH = hi / 256;
      mALS_WH_L.ALS_WH = hi % 256;
      Write_Command(CSAddr, rALS_WH_M, mALS_WH_M.ByteValue);
      Write_Command(CSAddr, rALS_WH_L, mALS_WH_L.ByteValue);
    }

    /// <summary>
    /// Rebuilds the 16-bit threshold from the two shadow bytes, the reverse of the split in
    /// Set_ALS_WH.
    /// </summary>
    public int Get_ALS_WH() {
      return (mALS_WH_M.ALS_WH * 256) + mALS_WH_L.ALS_WH;
    }

    /// <summary>
    /// Same high/low split as Set_ALS_WH, applied to the low threshold registers.
    /// </summary>
    public void Set_ALS_WL(int lo) {
      Device.ALS_WL = (ushort)lo;
      mALS_WL_M.ALS_WL = lo / 256;
      mALS_WL_L.ALS_WL = lo % 256;
      Write_Command(CSAddr, rALS_WL_M, mALS_WL_M.ByteValue);
      Write_Command(CSAddr, rALS_WL_L, mALS_WL_L.ByteValue);
    }

    public int Get_ALS_WL() {
      return (mALS_WL_M.ALS_WL * 256) + mALS_WL_L.ALS_WL;
    }

    public void Set_R_IT(int time) {
      Device.R_IT = (byte)time;
      mCS_CONF3.R_IT = time;
      Write_Command(CSAddr, rCS_CONF3, mCS_CONF3.ByteValue);
    }

    public int Get_R_IT() {
      return mCS_CONF3.R_IT;
    }

    public void Set_ALS_IT(int time) {
      Device.ALS_IT= (byte)time;
      mCS_CONF3.ALS_IT = time;
      Write_Command(CSAddr, rCS_CONF3, mCS_CONF3.ByteValue);
    }

    public int Get_ALS_IT() {
      return mCS_CONF3.ALS_IT;
    }

    public void Set_B_IT(int time) {
      Device.B_IT = (byte)time;
      mCS_CONF3.B_IT = time;
      Write_Command(CSAddr, rCS_CONF3, mCS_CONF3.ByteValue);
    }

    public int Get_B_IT() {
      return mCS_CONF3.B_IT;
    }

    public void Set_W_IT(int time) {
      Device.W_IT = (byte)time;
      mCS_CONF3.W_IT = time;
      Write_Command(CSAddr, rCS_CONF3, mCS_CONF3.ByteValue);
    }

    public int Get_W_IT() {
      return mCS_CONF3.W_IT;
    }

    public void Set_PS_DR(int ratio) {
      Device.PS_DR = (byte)ratio;
      mPS_CONF1.PS_DR = ratio;
      Write_Command(PSAddr, rPS_CONF1, mPS_CONF1.ByteValue);
    }

    public int Get_PS_DR() {
      return mPS_CONF1.PS_DR;
    }

    public void Set_PS_IT(int time) {
      Device.PS_IT = (byte)time;
      mPS_CONF1.PS_IT = time;
      Write_Command(PSAddr, rPS_CONF1, mPS_CONF1.ByteValue);
    }

    public int Get_PS_IT() {
      return mPS_CONF1.PS_IT;
    }

    public void Set_PS_SD(int sd) {
      Device.PS_SD = (byte)sd;
      mPS_CONF1.PS_SD = sd;
      Write_Command(PSAddr, rPS_CONF1, mPS_CONF1.ByteValue);
    }
    
    public int Get_PS_SD() {
      return mPS_CONF1.PS_SD;
    }

    public void Set_PS_INT_EN(int en) {
      Device.PS_INT_EN = (byte)en;
      mPS_CONF1.PS_INT_EN = en;
      Write_Command(PSAddr, rPS_CONF1, mPS_CONF1.ByteValue);
    }

    public int Get_PS_INT_EN() {
      return mPS_CONF1.PS_INT_EN;
    }

    public void Set_PS_PERS(int pers) {
      Device.PS_PERS = (byte)pers;
      mPS_CONF1.PS_PERS = pers;
      Write_Command(PSAddr, rPS_CONF1, mPS_CONF1.ByteValue);
    }

    public int Get_PS_PERS() {
      return mPS_CONF1.PS_PERS;
    }

    public void Set_PS_TH(int thresh) {
      Device.PS_TH = (byte)thresh;
      mPS_THD.PS_TH = thresh;
      Write_Command(PSAddr, rPS_THD, mPS_THD.ByteValue);
    }

    public int Get_PS_TH() {
      return mPS_THD.PS_TH;
    }

    public void Set_PS_CAN(int level) {
      Device.PS_CAN = (byte)level;
      mPS_CANC.PS_CAN = level;
      Write_Command(PSAddr, rPS_CANC, mPS_CANC.ByteValue);
    }

    public int Get_PS_CAN() {
      return mPS_CANC.PS_CAN;
    }

    public void Set_PS_MS(int sel) {
      Device.PS_MS = (byte)sel;
      mPS_CONF2.PS_MS = sel;
      Write_Command(PSAddr, rPS_CONF2, mPS_CONF2.ByteValue);
    }

    public int Get_PS_MS() {
      return mPS_CONF2.PS_MS;
    }

    public void Set_PS_DIR_INT(int en) {
      Device.PS_DIR_INT = (byte)en;
      mPS_CONF2.PS_DIR_INT = en;
      Write_Command(PSAddr, rPS_CONF2, mPS_CONF2.ByteValue);
    }

    public int Get_PS_DIR_INT() {
      return mPS_CONF2.PS_DIR_INT;
    }

    public void Set_PS_SMART_PERS(int en) {
      Device.PS_SMART_PERS = (byte)en;
      mPS_CONF2.PS_SMART_PERS = en;
      Write_Command(PSAddr, rPS_CONF2, mPS_CONF2.ByteValue);
    }

    public int Get_PS_SMART_PERS() {
      return mPS_CONF2.PS_SMART_PERS;
    }

    public void Set_PS_HYS(int steps) {
      Device.PS_HYS = (byte)steps;
      mPS_CONF2.PS_HYS = steps;
      Write_Command(PSAddr, rPS_CONF2, mPS_CONF2.ByteValue);
    }

    public int Get_PS_HYS() {
      return mPS_CONF2.PS_HYS;
    }

    /// <summary>
    /// The shadows are zeroed first so that the eleven writes send zeros, and Device is cleared
    /// last to match; readings and Lux/CT are zeroed too.
    /// </summary>
    public void Reset() {   // set all register contents and data content to zero
      mCS_CONF1.Reset();
      mCS_CONF2.Reset();
      mALS_WH_M.Reset();
      mALS_WH_L.Reset();
      mALS_WL_M.Reset();
      mALS_WL_L.Reset();
      mCS_CONF3.Reset();
      mPS_CONF1.Reset();
      mPS_THD.Reset();
      mPS_CANC.Reset();
      mPS_CONF2.Reset();

      Write_Command(CSAddr, rCS_CONF1,mCS_CONF1.ByteValue);
      Write_Command(CSAddr, rCS_CONF2,mCS_CONF2.ByteValue);
      Write_Command(CSAddr, rALS_WH_M,mALS_WH_M.ByteValue);
      Write_Command(CSAddr, rALS_WH_L,mALS_WH_L.ByteValue);
      Write_Command(CSAddr, rALS_WL_M,mALS_WL_M.ByteValue);
      Write_Command(CSAddr, rALS_WL_L,mALS_WL_L.ByteValue);
      Write_Command(CSAddr, rCS_CONF3,mCS_CONF3.ByteValue);
      Write_Command(PSAddr, rPS_CONF1,mPS_CONF1.ByteValue);
      Write_Command(PSAddr, rPS_THD,mPS_THD.ByteValue);
      Write_Command(PSAddr, rPS_CANC,mPS_CANC.ByteValue);
      Write_Command(PSAddr, rPS_CONF2,mPS_CONF2.ByteValue);

      Device.CS_SD = 0;
      Device.ALS_INT_EN = 0;
      Device.ALS_PERS = 0;
      Device.CS_Mode = 0;
      Device.CS_CH = 0;
      Device.ALS_WH = 0;
      Device.ALS_WL = 0;
      Device.R_IT = 0;
      Device.ALS_IT = 0;
      Device.B_IT = 0;
      Device.W_IT = 0;
      Device.PS_DR = 0;
      Device.PS_IT = 0;
      Device.PS_PERS = 0;
      Device.PS_INT_EN = 0;
      Device.PS_SD = 0;
      Device.PS_TH = 0;
      Device.PS_CAN = 0;
      Device.PS_MS = 0;
      Device.PS_DIR_INT = 0;
      Device.PS_SMART_PERS = 0;
      Device.PS_HYS = 0;
      Device.DataR = 0;
      Device.DataG = 0;
      Device.DataB = 0;
      Device.DataW = 0;
      Device.Lux = 0;
      Device.CT = 0;
      Device.DataPS = 0;
    }

    /// <summary>
    /// Reads all four color channels, which also refreshes Lux and CT, and then the proximity byte.
    /// </summary>
    public void Get_Data() {
      Get_CS_Data();
      Get_PS_Data();
    }

    /// <summary>
    /// Channels 0–3 are stored as R, G, B, W. Lux uses Device.ALS_IT, so the lux scale is right
    /// only if the integration time was set through Set_ALS_IT.
    /// </summary>
    public void Get_CS_Data() {
      Device.DataR = Read_CS_Word(0);
      Device.DataG = Read_CS_Word(1);
      Device.DataB = Read_CS_Word(2);
      Device.DataW = Read_CS_Word(3);
      Device.Lux = CalcLux(Device.ALS_IT, Device.DataG, Device.DataW);
      Device.CT = CalcCT(Device.DataR, Device.DataG, Device.DataB, Device.DataW);
    }

    /// <summary>
    /// The channel is clamped to 0–3 (so -1 reads R and 7 reads W). Lux and CT are recomputed from
    /// the other three channels as last stored.
    /// </summary>
    public ushort Get_CS_Data(int cmd) {
      if (cmd < 0) cmd = 0;
      if (cmd > 3) cmd = 3;
      ushort sample = Read_CS_Word(cmd);
      switch (cmd) {
        case 0: Device.DataR = sample; break;
        case 1: Device.DataG = sample; break;
        case 2: Device.DataB = sample; break;
        case 3: Device.DataW = sample; break;
      }
      Device.Lux = CalcLux(Device.ALS_IT, Device.DataG, Device.DataW);
      Device.CT = CalcCT(Device.DataR, Device.DataG, Device.DataB, Device.DataW);
      return sample;
    }

    public byte Get_PS_Data() {
      Device.DataPS = Read_PS_Byte();
      return Device.DataPS;
    }

    /// <summary>
    /// Temp is green/white. With green 0 the result is 0. With white 0, Temp is infinite, so the
    /// corrected value divides to 0. Otherwise lux equals white × factor × correction. Example:
    /// als_it 0, green 1000, white 2000 gives Temp 0.5, correction 2.61 × 0.5 − 0.98 = 0.325, and
    /// lux 2000 × 0.18 × 0.325 = 117. An als_it outside 0–3 throws on the table index.
    /// </summary>
    public double CalcLux(int als_it, int green, int white) {
      double lux = 0;
      double CCT_Corr = 0;
      double Temp = (double)green / (double)white;
      if (green == 0) return lux;
      if (Temp > 0.9) CCT_Corr = 1.39702;
      else if ((Temp >= 0.5) && (Temp <= 0.9)) CCT_Corr = (2.61 * Temp) - 0.98;
      else CCT_Corr = 0.32519;
      lux = green * ALS_Sensitivity[als_it] * CCT_Corr / Temp;
      return lux;
    }

    /// <summary>
    /// The ratio green/white picks one of three branches, and IRC = (red − blue)/green + 0.4 is fed
    /// to a power law inside each branch's range. Outside that range the low and high branches use
    /// a fixed IRC, while the middle branch uses a different curve on the actual IRC. Example: R
    /// 300, G 1000, B 100, W 1500 gives Temp 0.667 and IRC 0.6, so CCT = 2700 × 0.6^−1.126 ≈ 4800.
    /// With green 0, IRC is infinite or NaN, so the range tests fail and the else curve is used.
    /// </summary>
    public double CalcCT(int red, int green, int blue, int white) {   // CT calculation.
      double CCT = 0;
      double Temp = (double)green / (double)white;
      double IRC = (((double)red - (double)blue) / (double)green) + 0.4;
      if (Temp < 0.5) {
        if ((IRC >= 0.85) && (IRC <= 1.4)) CCT = 2900 * Math.Pow(IRC, -0.53);
        else CCT = 2900 * Math.Pow(1.4, -0.53);
      } else if (Temp > 0.9) {
        if ((IRC >= 0.15) && (IRC <= 0.85)) CCT = 2500 * Math.Pow(IRC, -0.53);
        else CCT = 2500 * Math.Pow(0.15, -0.53);
      } else {
        if ((IRC >= 0.4) && (IRC <= 1.1)) CCT = 2700 * Math.Pow(IRC, -1.126);
        else CCT = 2900 * Math.Pow(IRC, -0.53);
      }
      return CCT;
    }


    /// <summary>
    /// Clamps the setting to 0–3 before the table lookup, so 5 returns 640.
    /// </summary>
    public int ALS_IntegTime2ms (int it_setting) {
      if (it_setting < 0) it_setting = 0;
      if (it_setting > 3) it_setting = 3;
      return ALS_IntegTime[it_setting];
    }

    /// <summary>
    /// Rounds up to the next available time: 100 gives 1 (160), and anything over 320 gives 3.
    /// </summary>
    public int ms2ALS_IntegTime (int ms) {
      int result = 3;
      if (ms <= 80) result = 0;
      else if (ms <= 160) result = 1;
      else if (ms <= 320) result = 2;
      return result;
    }

    /// <summary>
    /// Settings 0, 1 and 2 map to 1, 2 and 4; any other value, including a negative one, maps to 8.
    /// </summary>
    public int CS_PERS2Count (int pers) {
      switch (pers) {
        case 0: return 1;
        case 1: return 2;
        case 2: return 4;
        default: return 8;
      }
    }

    /// <summary>
    /// Reverse of CS_PERS2Count, rounding up: a count of 3 gives setting 2 (4 counts), and anything
    /// over 4 gives 3.
    /// </summary>
    public int Count2CS_PERS (int count) {
      int result = 3;
      if (count <= 1) result = 0;
      else if (count <= 2) result = 1;
      else if (count <= 4) result = 2;
      return result;
    }

    /// <summary>
    /// Proximity persistence is the setting plus one, after clamping to 0–3, so the count runs from
    /// 1 to 4.
    /// </summary>
    public int ps_pers2Count (int pers) {
      if (pers < 0) pers = 0;
      if (pers > 3) pers = 3;
      return pers+1;
    }

    /// <summary>
    /// Reverse mapping, clamped so that counts below 1 give 0 and counts above 4 give 3.
    /// </summary>
    public int Count2PS_PERS (int count) {
      int result = count - 1;
      if (result < 0) result = 0;
      if (result > 3) result = 3;
      return result;
    }
  }
}
