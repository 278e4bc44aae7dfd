/*
 * Drives a power supply over a serial port using text commands that end in CR LF. The constructor
 * accepts only the PCR_LA type and throws for any other. The required order is Connect to create
 * the port, Open to open it and send the start-up commands, then the Set_ and mode commands, and
 * finally Close. Open reports failure through its return value and ErrorMessage. The public
 * command methods discard Write_Comm's result, so a failed write goes unnoticed.
 */
using System;


using System.IO.Ports;
using System.Globalization;


namespace DigitalLightSensor
{
/*
 * Power Supply Control for the PCR-L AC/DC RMS voltage
 */

    class cPowerSupply
    {
        public SupportedPowerSupply Ps_Type { get; private set; }

        public const int AC = 0;
        public const int DC = 1;
        public const int ACDC = 2;
        public const int ACS = 3;

        public const int OFF = 0;
        public const int ON = 1;

        public String ErrorMessage = "";

        /// <summary>
        /// Null until Connect runs, and every later call uses it.
        /// </summary>
        SerialPort comPort;

        public cPowerSupply(SupportedPowerSupply ps)
        {
            if (ps == SupportedPowerSupply.PCR_LA)
                Ps_Type = ps;
            else
            {
                throw new Exception("Unsupported Power supply type specified");
            }
        }

        public void Connect(String comPortName)
        {
            comPort = new SerialPort(comPortName);
        }

        public void Connect()
        {
            // Uses a fixed port name when none is given.
            Connect("COM14");
        }

        public bool Open()
        {
            try
            {
                comPort.Open();
                // Line settings are applied after opening: 19200 baud, 8 data bits, one stop bit
                // and no parity.
                comPort.BaudRate = 19200;
                comPort.DataBits = 8;
                comPort.StopBits = StopBits.One;
                comPort.Parity = Parity.None;
                // The results of these writes are not checked, so Open returns true even if they
                // fail.
                Write_Comm("ALMCLR");
                Write_Comm("SILENT 1");
            }
            catch (Exception e)
            {
                // Any failure ends up here, including calling Open before Connect while comPort is
                // still null.
                ErrorMessage = e.Message;
                return false;
            }

            return true;
        }

        public void Close()
        {
            comPort.Close();
        }

        public void Set_Range(int range)
        {
            // Only 0, 1, 100 and 200 are sent, and any other value throws before the port is
            // touched.
            if ((range == OFF) || (range == ON) || (range == 100) || (range == 200))
                Write_Comm("RANGE " + range.ToString());
            else
                throw new Exception("Invalid parameter value");
        }

        public void Set_ACDC(int acdc)
        {
            // 0=AC 1=DC 2=AC+DC 3=ACS (Superimposed)
            if (acdc >= AC && acdc <= ACS)
                Write_Comm("ACDC " + acdc.ToString());
            else
                throw new Exception("Invalid parameter value");
        }

        public void Set_Output(int onoff)
        {
            // 0=OFF 1=ON
            if (onoff >= OFF && onoff <= ON)
                Write_Comm("OUT " + onoff.ToString());
            else
                throw new Exception("Invalid parameter value");
        }

        public void Set_Frequency(double freq)
        {
            // The invariant culture always writes the decimal point as '.' with one decimal. For
            // example, 50 becomes "FSET 50.0" and 59.94 becomes "FSET 59.9".
            Write_Comm("FSET " + freq.ToString("F1", CultureInfo.InvariantCulture));
        }

        public void Set_ACVoltage(double volts)
        {
                // Same formatting as the frequency, so 100 becomes "ACVSET 100.0".
                Write_Comm("ACVSET " + volts.ToString("F1", CultureInfo.InvariantCulture));
        }

        public void Local()
        {
            Write_Comm("LOC");
        }

        public void VMRMS()
        {
            Write_Comm("VMRMS");
        }

        public void VMPK()
        {
            Write_Comm("VMPK");
        }

        private bool Write_Comm(String str)
        {
            // Each char is cast to one byte, keeping only its low 8 bits. "OUT 1" becomes 7 bytes:
            // five characters, then 0x0D and 0x0A.
            int len = str.Length + 2;
            byte[] Command = new byte[len];
            for (int i = 0; i < str.Length; i++)
                Command[i] = (byte)str[i];
            Command[len - 2] = 0x0D; // CR
            Command[len - 1] = 0x0A; // TERMCHAR

            return Write_Comm(Command, len);
        }

        private bool Write_Comm(byte[] Buff, int count)
        {
            try
            {
                // Any write exception becomes a false return.
                comPort.Write(Buff, 0, count);
            }
            catch
            {
                return false;
            }

            return true;
        }

    }
}
