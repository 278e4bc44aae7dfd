/*
 * Drives a light meter over one SerialPort, with flags choosing one of three protocols. CL200 (the
 * default) and T10 send 14-byte framed ASCII commands built by Format_WriteBuffer and check the
 * replies with Check_Error. HD450 sends single bytes and reads fixed 19-byte binary replies. Start
 * opens the port for the selected meter, and Get_Lux takes one reading: X for CL200 and T10, or
 * the scaled HD450 value, with -1 (or 0 for a rejected HD450 reply) meaning no reading. Every
 * exchange uses the shared WriteBuffer and ReadBuffer, so calls must not overlap; methods block on
 * Thread.Sleep and may show a MessageBox.
 */
namespace DigitalLightSensor
{
    using System;
    using System.IO.Ports;
    using System.Threading;
    using System.Windows.Forms;

    public class cLux_Meter
    {
        /// <summary>
        /// Last HD450 reading, after range scaling.
        /// </summary>
        private double m_Lux_Meter;
        private SerialPort comPort;
        /// <summary>
        /// Default port name, applied by the constructor; change it through ComPortName before
        /// Start.
        /// </summary>
        private string _ComPortName = "COM16";
        private bool T10_Meter_Started = false;
        private bool XYZ_OK = false;
        /// <summary>
        /// Both 100-byte buffers are shared by every command and reply. ReadBuffer keeps the last
        /// reply, which Check_Error, Convert_Data and the HD450 checks inspect.
        /// </summary>
        private byte[] WriteBuffer;
        private byte[] ReadBuffer;
        /// <summary>
        /// HD450 range requests. They are set by the reply checks and the scaling, acted on by
        /// Range_HD450_Meter only while Auto_Meter is set, and cleared after a range command.
        /// </summary>
        private bool Inc_Meter;
        private bool Dec_Meter;
        private bool Auto_Meter;
        private bool HD450_Meter_Started;
        private bool HD450_Enabled;
        private bool CL200_Enabled;
        private bool T10_Enabled;
        private bool CL200_Meter_Started;
        /// <summary>
        /// The three values of the last CL200 or T10 reply. Each read resets them to -1 first, so
        /// -1 remains after a failed exchange.
        /// </summary>
        public double X;
        public double Y;
        public double Z;

        /// <summary>
        /// Set by Check_Error when the reply flags a range change; it tells the measurement loops
        /// to retry.
        /// </summary>
        private bool Changing_Range;

        /// <summary>
        /// Leaves the port closed with default settings. CL200 is selected unless the other
        /// constructor picks T10, and neither constructor enables HD450.
        /// </summary>
        public cLux_Meter()
        {
            this.comPort = new SerialPort(this.ComPortName);
            this.WriteBuffer = new byte[100];
            this.ReadBuffer = new byte[100];
            this.Inc_Meter = false;
            this.Dec_Meter = false;
            this.Auto_Meter = false;
            this.HD450_Enabled = false;
            this.CL200_Enabled = true;
            this.T10_Enabled = false;
        }

        /// <summary>
        /// Any type other than CL200 selects T10.
        /// </summary>
        public cLux_Meter(Lux_Meter_Type meter) : this()
        {
            if (meter == Lux_Meter_Type.CL200)
            {
                this.CL200_Enabled = true;
                this.T10_Enabled = false;
            }
            else
            {
                this.T10_Enabled = true;
                this.CL200_Enabled = false;
            }
        }

        /// <summary>
        /// Validates the reply in ReadBuffer against the request in WriteBuffer. The first five
        /// bytes must match; then byte 8 equal to 0x31 reports a flat battery, byte 7 equal to 0x36
        /// marks a range change, and byte 6 selects an error text. Returns true only when none of
        /// these trigger, and any byte-6 value not listed counts as success.
        /// </summary>
        public bool Check_Error()
        {
            // Reset on every check so a flag left from an earlier reply cannot cause extra
            // retries.
            this.Changing_Range = false;
            for (int i = 0; i < 5; i++)
            {
                if (this.WriteBuffer[i] != this.ReadBuffer[i])
                {
                    return false;
                }
            }
            if (this.ReadBuffer[8] == 0x31)
            {
                MessageBox.Show("Battery Out");
                return false;
            }
            if (this.ReadBuffer[7] == 0x36)
            {
                this.Changing_Range = true;
                return false;
            }
            byte status = this.ReadBuffer[6];
            string text = "";
            switch (status)
            {
                case 0x31:
                    text = "POWER OF SENSOR WAS OFF";
                    break;

                case 50:
                    text = "EE-PROM ERROR";
                    break;

                case 0x33:
                    text = "EE-PROM ERROR";
                    break;

                case 0x34:
                    text = "EXT ERROR";
                    break;

                case 0x38:
                    text = "TIME OUT";
                    break;

                case 0x39:
                    text = "BCC ERROR";
                    break;
            }
            if (text == "")
            {
                return true;
            }
            // Each failing status shows a blocking message box before false is returned.
            MessageBox.Show(text);
            return false;
        }

        /// <summary>
        /// Decodes a six-byte field starting at index: a sign byte, four digit characters whose low
        /// nibbles are taken, and an exponent digit. E.g. bytes '+', '1', '2', '3', '4', '3' give
        /// 1234 / 10000 = 0.1234, times 10 three times = 123.4. Any sign byte other than '+' (0x2B)
        /// makes the result negative.
        /// </summary>
        public double Convert_Data(int index, byte[] Buffer)
        {
            double value = 0.0;
            value = (Buffer[index + 1] & 15) * 1000;
            value += (Buffer[index + 2] & 15) * 100;
            value += (Buffer[index + 3] & 15) * 10;
            value += Buffer[index + 4] & 15;
            int exponent = Buffer[index + 5] & 15;
            value /= 10000.0;
            for (int i = 0; i < exponent; i++)
            {
                value *= 10.0;
            }
            if (Buffer[index] != 0x2b)
            {
                value = -value;
            }
            return value;
        }

        /// <summary>
        /// Builds a 14-byte frame in WriteBuffer: STX (2), the eight characters of data, ETX (3),
        /// two checksum characters and CR LF. data must hold at least eight characters, and only
        /// the first eight are sent.
        /// </summary>
        public void Format_WriteBuffer(string data)
        {
            byte checksum = 0;
            for (int i = 0; i < 8; i++)
            {
                this.WriteBuffer[i + 1] = (byte)data[i];
                // The checksum is the XOR of the eight data bytes and ETX.
                checksum = (byte)(checksum ^ ((byte)data[i]));
            }
            this.WriteBuffer[0] = 2;
            this.WriteBuffer[9] = 3;
            checksum = (byte)(checksum ^ 3);
            // Each nibble becomes one character by adding 0x30, so nibbles 10 to 15 yield ':' to
            // '?'; e.g. checksum 0x4A is sent as '4' ':'.
            byte high = (byte)((checksum >> 4) + 0x30);
            byte low = (byte)((checksum & 15) + 0x30);
            this.WriteBuffer[10] = high;
            this.WriteBuffer[11] = low;
            this.WriteBuffer[12] = 13;
            this.WriteBuffer[13] = 10;
        }

        /// <summary>
        /// One HD450 poll. A closed port returns -1, and a pending range change or a missing reply
        /// sends a fresh request and returns -1. A bad header returns 0 without a new request. A
        /// good reply is decoded and scaled, then the request for the next reading is sent, so each
        /// value answers the request made by the previous call.
        /// </summary>
        public double Get_HD450_Meter()
        {
            this.m_Lux_Meter = 0.0;
            if (!this.comPort.IsOpen)
            {
                return -1.0;
            }
            if (this.Range_HD450_Meter())
            {
                this.Req_HD450_Meter();
                return -1.0;
            }
            if (this.HD450_Data_Not_Available())
            {
                this.Req_HD450_Meter();
                return -1.0;
            }
            this.comPort.Read(this.ReadBuffer, 0, 19);
            if (this.HD450_Data_Not_OK())
            {
                return 0.0;
            }
            // Bytes 10 and 11 combine as byte10 * 100 + byte11, e.g. 12 and 34 give 1234 before
            // range scaling.
            this.m_Lux_Meter = (this.ReadBuffer[10] * 100) + this.ReadBuffer[11];
            this.Scale_HD450_Meter();
            this.Req_HD450_Meter();
            return this.m_Lux_Meter;
        }

        /// <summary>
        /// Sends the same three-byte range command as Inc_HD450_Meter_Range three times, each
        /// followed by its 300 ms pause.
        /// </summary>
        public void Dec_HD450_Meter_Range()
        {
            this.Inc_HD450_Meter_Range();
            this.Inc_HD450_Meter_Range();
            this.Inc_HD450_Meter_Range();
        }

        /// <summary>
        /// Waits for a complete 19-byte reply. The poll counter is shared, allowing up to three 100
        /// ms sleeps for the first byte and at most six sleeps over both loops. A timeout, or more
        /// than 19 bytes buffered, discards everything pending and returns true. Exactly 19 bytes
        /// clears HD450_Meter_Started and returns false.
        /// </summary>
        private bool HD450_Data_Not_Available()
        {
            int bytesToRead = this.comPort.BytesToRead;
            int polls = 0;
            while (bytesToRead == 0)
            {
                Thread.Sleep(100);
                bytesToRead = this.comPort.BytesToRead;
                if (polls++ == 2)
                {
                    this.comPort.ReadExisting();
                    return true;
                }
            }
            while (bytesToRead < 19)
            {
                Thread.Sleep(100);
                bytesToRead = this.comPort.BytesToRead;
                if (polls++ == 5)
                {
                    this.comPort.ReadExisting();
                    return true;
                }
            }
            if (bytesToRead > 19)
            {
                this.comPort.ReadExisting();
                return true;
            }
            this.HD450_Meter_Started = false;
            return false;
        }

        /// <summary>
        /// Rejects replies whose first two bytes are not 170 and 0xDD, discarding pending input. A
        /// byte 15 above 0x20 also rejects the reply and asks for a higher range through Inc_Meter.
        /// </summary>
        private bool HD450_Data_Not_OK()
        {
            if (this.ReadBuffer[0] != 170)
            {
                this.comPort.ReadExisting();
                return true;
            }
            if (this.ReadBuffer[1] != 0xdd)
            {
                this.comPort.ReadExisting();
                return true;
            }
            if (this.ReadBuffer[15] > 0x20)
            {
                this.Inc_Meter = true;
                this.comPort.ReadExisting();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Overwrites the start of WriteBuffer with a three-byte command, sends it once, waits 300
        /// ms and clears both range requests.
        /// </summary>
        public void Inc_HD450_Meter_Range()
        {
            this.WriteBuffer[0] = 0x87;
            this.WriteBuffer[1] = 0x83;
            this.WriteBuffer[2] = 0x7f;
            this.Write_Comm(this.WriteBuffer, 3);
            Thread.Sleep(300);
            this.Dec_Meter = false;
            this.Inc_Meter = false;
        }

        /// <summary>
        /// Starts the first enabled meter in the order HD450, CL200, T10; with none enabled it
        /// returns false without touching the port.
        /// </summary>
        public bool Start()
        {
            if (this.HD450_Enabled)
            {
                return this.Start_HD450();
            }
            if (this.CL200_Enabled)
            {
                return this.Start_CL200();
            }
            if (this.T10_Enabled)
            {
                return this.Start_T10();
            }
            return false;
        }

        public void Stop()
        {
            this.comPort.Close();
        }

        /// <summary>
        /// Uses the same priority as Start. A CL200 or T10 call returns only X, while Y and Z stay
        /// available in the fields.
        /// </summary>
        public double Get_Lux()
        {
            if (this.HD450_Enabled)
            {
                return this.Get_HD450_Meter();
            }
            if (this.CL200_Enabled)
            {
                this.Get_CL200_Meter();
                return this.X;
            }
            if (this.T10_Enabled)
            {
                this.Get_T10_Meter();
                return this.X;
            }
            return -1.0;
        }

        // Properties
        public string ComPortName
        {
            get
            {
                return this._ComPortName;
            }
            set
            {
                // SerialPort rejects a PortName change while the port is open, so set this only
                // before Start or after Stop.
                this._ComPortName = value;
                this.comPort.PortName = this._ComPortName;
            }
        }

        /// <summary>
        /// Sends the one-byte request for the next HD450 reading and marks one as outstanding;
        /// HD450_Data_Not_Available clears the mark once a full reply is waiting.
        /// </summary>
        public void Req_HD450_Meter()
        {
            this.HD450_Meter_Started = true;
            this.Write_Comm((byte)17);
        }

        /// <summary>
        /// Returns true after sending a range command, which the caller treats as no reading this
        /// time. Decrease requests take priority over increase requests, and nothing happens unless
        /// Auto_Meter is set.
        /// </summary>
        private bool Range_HD450_Meter()
        {
            if (this.Auto_Meter)
            {
                if (this.Dec_Meter)
                {
                    this.Dec_HD450_Meter_Range();
                    return true;
                }
                if (this.Inc_Meter)
                {
                    this.Inc_HD450_Meter_Range();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Applies the range reported in byte 14: range 1 divides by 10, 2 keeps the raw value, 3
        /// multiplies by 10 and 0 multiplies by 100. In ranges 2, 3 and 0, a result below 300, 3000
        /// or 30000 respectively requests a lower range. E.g. raw 250 in range 3 gives 2500, which
        /// is below 3000, so Dec_Meter is set.
        /// </summary>
        public void Scale_HD450_Meter()
        {
            if (this.ReadBuffer[14] == 1)
            {
                this.m_Lux_Meter /= 10.0;
            }
            if (this.ReadBuffer[14] == 2)
            {
                if (this.m_Lux_Meter < 300.0)
                {
                    this.Dec_Meter = true;
                }
            }
            if (this.ReadBuffer[14] == 3)
            {
                this.m_Lux_Meter *= 10.0;
                if (this.m_Lux_Meter < 3000.0)
                {
                    this.Dec_Meter = true;
                }
            }
            if (this.ReadBuffer[14] == 0)
            {
                this.m_Lux_Meter *= 100.0;
                if (this.m_Lux_Meter < 30000.0)
                {
                    this.Dec_Meter = true;
                }
            }
        }

        /// <summary>
        /// Opens the port, then switches it to 7 data bits with even parity and a 500 ms read
        /// timeout. Opening a port that is already open throws, and the catch reports that as a
        /// failure.
        /// </summary>
        public bool Start_CL200()
        {
            try
            {
                this.comPort.Open();
            }
            catch
            {
                MessageBox.Show("Failed to open Lux meter on " + this.ComPortName);
                return false;
            }
            this.comPort.ReadTimeout = 500;
            this.comPort.DataBits = 7;
            this.comPort.Parity = Parity.Even;
            this.CL200_Meter_Started = true;
            return true;
        }

        /// <summary>
        /// pc is always false here, so a closed port is reopened and the CL200 initialisation
        /// sequence is sent before measuring. The result of Start_CL200 is not checked, and a
        /// failed open makes the later writes return false.
        /// </summary>
        public void Get_CL200_Meter()
        {
            bool pc = false;
            if (!this.comPort.IsOpen)
            {
                this.Start_CL200();
                if (!pc)
                {
                    this.Init_CL200_Data();
                }
            }
            this.Get_CL200_Data(pc);
        }

        /// <summary>
        /// With PC true the meter is read without a new measurement, between two short commands.
        /// Otherwise a measurement is taken and repeated, up to four attempts in all, while
        /// Check_Error reports a range change. Results are left in X, Y and Z rather than returned.
        /// </summary>
        public void Get_CL200_Data(bool PC)
        {
            bool ok;
            if (PC)
            {
                ok = this.Write_Read_CL200_Short("00541   ");
                ok = this.Read_CL200_Data();
                ok = this.Write_Read_CL200_Short("00540   ");
            }
            else
            {
                ok = this.Perform_Measurement();
                if (this.Changing_Range)
                {
                    ok = this.Perform_Measurement();
                    if (this.Changing_Range)
                    {
                        ok = this.Perform_Measurement();
                        if (this.Changing_Range)
                        {
                            ok = this.Perform_Measurement();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same retry pattern as Get_CL200_Data, using Perform_LuxCT_Measurement for
        /// each attempt.
        /// </summary>
        public void Get_CL200_LuxCT_Data()
        {
            bool ok = this.Perform_LuxCT_Measurement();
            if (this.Changing_Range)
            {
                ok = this.Perform_LuxCT_Measurement();
                if (this.Changing_Range)
                {
                    ok = this.Perform_LuxCT_Measurement();
                    if (this.Changing_Range)
                    {
                        ok = this.Perform_LuxCT_Measurement();
                    }
                }
            }
        }

        /// <summary>
        /// Sends the measurement trigger as a write whose reply is not read, allows 500 ms, then
        /// fetches the result. X, Y and Z are reset to -1 first, so a failed send leaves them at
        /// -1.
        /// </summary>
        public bool Perform_Measurement()
        {
            this.XYZ_OK = false;
            this.X = -1.0;
            this.Y = -1.0;
            this.Z = -1.0;
            if (!this.Write_CL200_Short("994021  "))
            {
                return false;
            }
            Thread.Sleep(500);
            return this.Read_CL200_Data();
        }

        /// <summary>
        /// Identical to Perform_Measurement except that the results come from
        /// Read_CL200_LuxCT_Data.
        /// </summary>
        public bool Perform_LuxCT_Measurement()
        {
            this.XYZ_OK = false;
            this.X = -1.0;
            this.Y = -1.0;
            this.Z = -1.0;
            if (!this.Write_CL200_Short("994021  "))
            {
                return false;
            }
            Thread.Sleep(500);
            return this.Read_CL200_LuxCT_Data();
        }

        /// <summary>
        /// Requests the long reply and decodes three six-byte fields at offsets 9, 15 and 21, which
        /// is why Read_CL200 requires 27 bytes. X, Y and Z stay -1 when the exchange or Check_Error
        /// fails.
        /// </summary>
        public bool Read_CL200_Data()
        {
            this.XYZ_OK = false;
            this.X = -1.0;
            this.Y = -1.0;
            this.Z = -1.0;
            if (!this.Write_Read_CL200_Long("00021200"))
            {
                return false;
            }
            this.X = this.Convert_Data(9, this.ReadBuffer);
            this.Y = this.Convert_Data(15, this.ReadBuffer);
            this.Z = this.Convert_Data(21, this.ReadBuffer);
            this.XYZ_OK = true;
            return this.XYZ_OK;
        }

        /// <summary>
        /// Uses the same decoding as Read_CL200_Data for a different request string.
        /// </summary>
        public bool Read_CL200_LuxCT_Data()
        {
            this.XYZ_OK = false;
            this.X = -1.0;
            this.Y = -1.0;
            this.Z = -1.0;
            if (!this.Write_Read_CL200_Long("00081200"))
            {
                return false;
            }
            this.X = this.Convert_Data(9, this.ReadBuffer);
            this.Y = this.Convert_Data(15, this.ReadBuffer);
            this.Z = this.Convert_Data(21, this.ReadBuffer);
            this.XYZ_OK = true;
            return this.XYZ_OK;
        }

        /// <summary>
        /// Short-circuits: the 14-byte read runs only after a successful write, and Check_Error
        /// only after a successful read. The length 14 matches the frame Format_WriteBuffer builds.
        /// </summary>
        public bool Write_Read_CL200_Short(string data)
        {
            return (this.Write_CL200_Short(data) && this.Read_CL200(14) && this.Check_Error());
        }

        /// <summary>
        /// Like the short form, but reads everything buffered and needs at least 27 bytes.
        /// </summary>
        public bool Write_Read_CL200_Long(string data)
        {
            return (this.Write_CL200_Short(data) && this.Read_CL200() && this.Check_Error());
        }

        /// <summary>
        /// Waits in steps of 10, 100 and 500 ms, about 610 ms at most, for 14 bytes to be buffered,
        /// then reads whatever has arrived. Exceptions, or fewer than the 27 bytes that carry a long
        /// reply's three values, return false.
        /// </summary>
        public bool Read_CL200()
        {
            try
            {
                int bytesToRead = this.comPort.BytesToRead;
                if (bytesToRead < 14)
                {
                    Thread.Sleep(10);
                }
                bytesToRead = this.comPort.BytesToRead;
                if (bytesToRead < 14)
                {
                    Thread.Sleep(100);
                }
                bytesToRead = this.comPort.BytesToRead;
                if (bytesToRead < 14)
                {
                    Thread.Sleep(500);
                }
                bytesToRead = this.comPort.BytesToRead;
                this.comPort.Read(this.ReadBuffer, 0, bytesToRead);
                return bytesToRead >= 27;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Uses the same waits as the parameterless overload, then always asks for length bytes. A
        /// byte count other than length shows a blocking warning but does not stop the read. A read
        /// that times out after ReadTimeout lands in the catch and returns false.
        /// </summary>
        public bool Read_CL200(int length)
        {
            try
            {
                int bytesToRead = this.comPort.BytesToRead;
                if (bytesToRead < 14)
                {
                    Thread.Sleep(10);
                }
                bytesToRead = this.comPort.BytesToRead;
                if (bytesToRead < 14)
                {
                    Thread.Sleep(100);
                }
                bytesToRead = this.comPort.BytesToRead;
                if (bytesToRead < 14)
                {
                    Thread.Sleep(500);
                }
                bytesToRead = this.comPort.BytesToRead;
                if (bytesToRead != length)
                {
                    MessageBox.Show("Bytes != Length\nIs Lux Meter powered on?");
                }
                this.comPort.Read(this.ReadBuffer, 0, length);
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Accepts only eight-character commands, matching the eight payload bytes of the frame;
        /// anything else returns false without writing. The 14-byte frame is sent with one retry.
        /// </summary>
        public bool Write_CL200_Short(string data)
        {
            int length = data.Length;
            if (length != 8)
            {
                return false;
            }
            this.Format_WriteBuffer(data);
            return this.Write_Comm(14);
        }

        /// <summary>
        /// Initialisation sequence: an acknowledged command, then a write-only command followed by
        /// 500 ms, then a third acknowledged command. If the third fails it is sent once more, but
        /// false is still returned. Success ends with a 175 ms pause.
        /// </summary>
        public bool Init_CL200_Data()
        {
            if (!this.Write_Read_CL200_Short("00541   "))
            {
                return false;
            }
            if (!this.Write_CL200_Short("99551  0"))
            {
                return false;
            }
            Thread.Sleep(500);
            if (!this.Write_Read_CL200_Short("004010  "))
            {
                this.Write_Read_CL200_Short("004010  ");
                return false;
            }
            Thread.Sleep(175);
            return true;
        }

        /// <summary>
        /// Opens and configures the port like Start_CL200, sends the first initialisation command
        /// and waits 500 ms. T10_Meter_Started is set only if that reply passed Check_Error.
        /// </summary>
        public bool Start_T10()
        {
            try
            {
                this.comPort.Open();
            }
            catch
            {
                MessageBox.Show("Failed to open " + this.ComPortName);
                return false;
            }
            this.comPort.ReadTimeout = 500;
            this.comPort.DataBits = 7;
            this.comPort.Parity = Parity.Even;
            bool ok = this.Write_Read_CL200_Short("00541   ");
            Thread.Sleep(500);
            if (ok)
            {
                this.T10_Meter_Started = true;
            }
            return ok;
        }

        /// <summary>
        /// Opens the port on demand, ignoring whether Start_T10 succeeded, then takes one reading
        /// into X, Y and Z.
        /// </summary>
        public void Get_T10_Meter()
        {
            if (!this.comPort.IsOpen)
            {
                this.Start_T10();
            }
            this.Read_T10_Data();
        }

        /// <summary>
        /// Decodes the same three fields as Read_CL200_Data from the reply to its own request
        /// string.
        /// </summary>
        public bool Read_T10_Data()
        {
            this.XYZ_OK = false;
            this.X = -1.0;
            this.Y = -1.0;
            this.Z = -1.0;
            if (!this.Write_Read_CL200_Long("00100200"))
            {
                return false;
            }
            this.X = this.Convert_Data(9, this.ReadBuffer);
            this.Y = this.Convert_Data(15, this.ReadBuffer);
            this.Z = this.Convert_Data(21, this.ReadBuffer);
            this.XYZ_OK = true;
            return this.XYZ_OK;
        }

        /// <summary>
        /// Unlike the CL200 and T10 starts, this skips Open on an already open port and keeps the
        /// port's existing data bits and parity. It sends the same request byte as Req_HD450_Meter
        /// but does not set HD450_Meter_Started.
        /// </summary>
        public bool Start_HD450()
        {
            if (!this.comPort.IsOpen)
            {
                try
                {
                    this.comPort.Open();
                }
                catch
                {
                    MessageBox.Show("Failed to open " + this.ComPortName);
                    return false;
                }
            }
            this.comPort.ReadTimeout = 500;
            this.Write_Comm((byte)17);
            return true;
        }

        /// <summary>
        /// Places the byte at WriteBuffer[0], overwriting the start of any frame built there, and
        /// sends it once without retry.
        /// </summary>
        public bool Write_Comm(byte data)
        {
            this.WriteBuffer[0] = data;
            return this.Write_Comm(this.WriteBuffer, 1);
        }

        /// <summary>
        /// Sends the first count bytes of WriteBuffer, retrying once after 500 ms.
        /// </summary>
        public bool Write_Comm(int count)
        {
            bool ok = this.Write_Comm(this.WriteBuffer, count);
            if (!ok)
            {
                Thread.Sleep(500);
                ok = this.Write_Comm(this.WriteBuffer, count);
            }
            if (!ok)
            {
                return false;
            }
            return ok;
        }

        /// <summary>
        /// Any exception from the write, such as a closed port or a write timeout, is swallowed and
        /// reported as false.
        /// </summary>
        public bool Write_Comm(byte[] Buff, int count)
        {
            try
            {
                this.comPort.Write(Buff, 0, count);
                return true;
            }
            catch
            {
            }
            return false;
        }
    }
}
