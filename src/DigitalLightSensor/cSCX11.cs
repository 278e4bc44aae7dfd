/*
 * Drives one motion controller over a shared serial port using a line-based text protocol,
 * addressing it with an "@id " prefix. Every command goes through SendCmd, which writes the
 * prefixed line and reads back one echo line; query methods then read one more line and parse the
 * value out of it, and setters read one line and discard it. Initialize must run first: it reads
 * units, distance per revolution, motor resolution and the home offset, and it sets Initialized.
 * The public motion properties have no cache, so each get or set is a live round trip on the port.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    class cSCX11
    {
        public string Name { get; set; }                    // Name of the controller

        // private members
        private SerialPort mComPort = null;
        /// <summary>
        /// Prefix written before every command, built once in the constructor from the controller
        /// id.
        /// </summary>
        private string mSelector;               // current controller

        public char ControllerID { get; private set; }
        public bool Initialized { get; private set; }
        public string UserUnits { get; private set; }

        /// <summary>
        /// Optional sink for the raw traffic; when LogIt is null nothing is logged, and the port
        /// I/O runs the same way.
        /// </summary>
        public delegate void Logger(string str);
        public Logger LogIt = null;

        public double DistancePerRev { get; private set; }
        public double MotorResolution { get; private set; }


        /// <summary>
        /// Reading or assigning this property, or Distance, the acceleration and deceleration
        /// times, or the starting and running velocity, sends a command and blocks on
        /// SerialPort.ReadLine until a reply line arrives or the port's read timeout throws.
        /// </summary>
        public double CurrentPosition   {
            get
            {
                return GetCurrentPosition();
            }
            set
            {
                SetCurrentPosition(value);
            }
        }

        public double Distance
        {
            get
            {
                return GetDistance();
            }
            set
            {
                SetDistance(value);
            }
        }
        public double AccelerationTime
        {
            get
            {
                return GetAccelerationTime();
            }
            set
            {
                SetAccelerationTime(value);
            }
        }
        public double DecelerationTime
        {
            get
            {
                return GetDecelerationTime();
            }
            set
            {
                SetDecelerationTime(value);
            }
        }
        public double StartingVelocity
        {
            get
            {
                return GetStartingVelocity();
            }
            set
            {
                SetStartingVelocity(value);
            }
        }
        public double RunningVelocity
        {
            get
            {
                return GetRunningVelocity();
            }
            set
            {
                SetRunningVelocity(value);
            }
        }

        /// <summary>
        /// Read once by Initialize from controller parameter 100; it stays 0 until then and nothing
        /// here writes it back to the controller.
        /// </summary>
        private double mHomeOffset = 0;
        public double HomeOffset
        {
            get
            {
                return mHomeOffset;
            }
        }

        public cSCX11(SerialPort serialPort, char id)
        {
            mComPort = serialPort;

            // We'll be communicating using the cpuID, (some controllers are addressed using ascii starting at 'a')
            ControllerID = id;
            // For id 'a' the selector is "@a ", so a query for PC goes out as "@a PC".
            mSelector = "@" + id + " ";

            Initialized = false;
        }

        /// <summary>
        /// The reply line is taken as an echo of the command, and only a substring match is
        /// checked; callers that expect a value must call ReadLine themselves afterwards.
        /// </summary>
        public void SendCmd(string str)
        {
            if (null != LogIt) LogIt.Invoke("W: " + mSelector + str);
            mComPort.WriteLine(mSelector + str);
            string line = ReadLine();
            if (null != LogIt) LogIt.Invoke("R: " + line);

            // echo check
            if (!line.Contains(str))
            {
                // red light, some things are just weird.  Let's dump the next line
                MessageBox.Show(line);
                // On an echo mismatch the odd line is shown in a modal box, and one further line
                // is consumed so the next read stays in step.
                line = ReadLine();
                if (null != LogIt)
                {
                    LogIt.Invoke("Error Reported.");
                    LogIt.Invoke("R: " + line);
                }
            }
        }

        /// <summary>
        /// The line is logged before trimming and returned after it, so callers parse text with no
        /// leading or trailing whitespace.
        /// </summary>
        public string ReadLine()
        {
            string line = mComPort.ReadLine();
            
            if (null != LogIt) LogIt.Invoke("R: " + line);
            return line.Trim();
        }

        /// <summary>
        /// The order of reads matches the number of lines each reply takes. Any parse failure
        /// throws before Initialized is set.
        /// </summary>
        public bool Initialize()
        {
            bool rsp = true;
            string val;

            // get the Units, determines if user is using inch, mm, or steps
            SendCmd("UU");
            string line = ReadLine();
            int rbrk = line.IndexOf("=");
            // With no '=' in the line, IndexOf returns -1 and the whole line becomes UserUnits.
            UserUnits = line.Substring(rbrk+1);

            // get the distance per Rev, used to determine distance per step from the helix
            SendCmd("DPR");
            line = ReadLine();
            rbrk = line.IndexOf("(");
            int ebrk = line.IndexOf(")");
            // Takes the text between the first '(' and the first ')'; for "x (0.5)" that is rbrk
            // 2, ebrk 6, Substring(3, 3) = "0.5".
            val = line.Substring(rbrk+1, ebrk - rbrk - 1);
            DistancePerRev = double.Parse(val);

            // get our motor resolution, used to lookup what the motor's max speed is
            line = ReadLine();
            line = ReadLine();
            line = ReadLine();
            // Three extra lines after the DPR reply are consumed above so that MR's echo is the
            // next line read.
            SendCmd("MR");
            line = ReadLine();
            rbrk = line.IndexOf("(");
            ebrk = line.IndexOf(")");
            val = line.Substring(rbrk + 1, ebrk - rbrk - 1);
            MotorResolution = double.Parse(val);

            // The reply to MR is followed by three more lines, which are consumed here and
            // discarded.
            line = ReadLine();
            line = ReadLine();
            line = ReadLine();

            // get settings
            GetCurrentPosition();
            // The query results are discarded; these calls only exchange each setting once with
            // the controller.
            GetDistance();
            GetAccelerationTime();
            GetDecelerationTime();
            GetStartingVelocity();
            GetRunningVelocity();

            // Lets get the HomeOffset, we've stored it in controller param 100
            SendCmd("POS[100]");
            line = ReadLine();
            rbrk = line.IndexOf("=");
            // Everything after '=' is parsed as the offset.
            mHomeOffset = double.Parse(line.Substring(rbrk+1));


            if (rsp) Initialized = true;
            return rsp;
        }

        /// <summary>
        /// Only a reply value of exactly 1 counts as moving, and any other integer returns false.
        /// </summary>
        public bool IsMoving()
        {
            SendCmd("SIGMOVE");
            string line = ReadLine();
            int rbrk = line.IndexOf("=");
            int ret = int.Parse (line.Substring(rbrk+1));
            return (ret == 1);
        }


        // *************************  Motor Control Functions  *************************

        public void FindHome()
        {
            SendCmd("RUN FindHome");
        }

        /// <summary>
        /// A value of -1 after '=' throws; any other integer, including 0, is returned unchanged.
        /// </summary>
        public int HomeStatus()
        {
            SendCmd("Z");
            string line = ReadLine();
            int rbrk = line.IndexOf("=");
            int ret = int.Parse(line.Substring(rbrk + 1));
            if (ret == -1) throw new System.Exception("Motor Home operation failed");
            return ret;
        }

        public void MoveIncremental()
        {            
             SendCmd("MI");
        }

        /// <summary>
        /// InvariantCulture with F3 always emits a '.' and three decimals; 2.5 becomes "MA 2.500".
        /// </summary>
        public void MoveAbsolute(double loc)
        {
            SendCmd("MA " + loc.ToString("F3", CultureInfo.InvariantCulture));
        }

        // PC property
        private double GetCurrentPosition()
        {
            // The value lies between '=' and the first space; for "PC=1.250 mm", rbrk 2 and ebrk 8
            // give Substring(3, 5) = "1.250". A reply with no space makes the length negative and
            // Substring throws. GetDistance, GetStartingVelocity and GetRunningVelocity parse
            // their replies the same way.
            SendCmd("PC");
            string line = ReadLine();
            int rbrk = line.IndexOf("=");
            int ebrk = line.IndexOf(" ");
            string str = line.Substring(rbrk + 1, ebrk - rbrk - 1);
            return double.Parse(str);
        }
        /// <summary>
        /// The setters send "NAME=value" with three decimals, then read and drop the one reply
        /// line.
        /// </summary>
        private void SetCurrentPosition(double value)
        {
            SendCmd("PC=" + value.ToString("F3", CultureInfo.InvariantCulture));
            ReadLine();
        }

        // DIS property
        private double GetDistance()
        {
            SendCmd("DIS");
            string line = ReadLine();
            int rbrk = line.IndexOf("=");
            int ebrk = line.IndexOf(" ");
            string str = line.Substring(rbrk + 1, ebrk - rbrk - 1);
            return double.Parse(str);
        }
        private void SetDistance(double value)
        {
            SendCmd("DIS=" + value.ToString("F3", CultureInfo.InvariantCulture));
            ReadLine();
        }

        // TA property
        private double GetAccelerationTime()
        {
            // TA and TD replies are parsed from after '=' to the end of the line, so they need no
            // trailing space.
            SendCmd("TA");
            string line = ReadLine();
            int rbrk = line.IndexOf("=");
            string str = line.Substring(rbrk + 1);
            return double.Parse(str);
        }
        private void SetAccelerationTime(double value)
        {
            SendCmd("TA=" + value.ToString("F3", CultureInfo.InvariantCulture));
            ReadLine();
        }

        // TD property
        private double GetDecelerationTime()
        {
            SendCmd("TD");
            string line = ReadLine();
            int rbrk = line.IndexOf("=");
            string str = line.Substring(rbrk + 1);
            return double.Parse(str);
        }
        private void SetDecelerationTime(double value)
        {
            SendCmd("TD=" + value.ToString("F3", CultureInfo.InvariantCulture));
            ReadLine();
        }

        // VS property
        private double GetStartingVelocity()
        {
            SendCmd("VS");
            string line = ReadLine();
            int rbrk = line.IndexOf("=");
            int ebrk = line.IndexOf(" ");
            string str = line.Substring(rbrk + 1, ebrk - rbrk - 1);
            return double.Parse(str);
        }
        private void SetStartingVelocity(double value)
        {
            SendCmd("VS=" + value.ToString("F3", CultureInfo.InvariantCulture));
            ReadLine();
        }

        // VR property
        private double GetRunningVelocity()
        {
            SendCmd("VR");
            string line = ReadLine();
            int rbrk = line.IndexOf("=");
            int ebrk = line.IndexOf(" ");
            string str = line.Substring(rbrk + 1, ebrk - rbrk - 1);
            return double.Parse(str);
        }
        private void SetRunningVelocity(double value)
        {
            SendCmd("VR=" + value.ToString("F3", CultureInfo.InvariantCulture));
            ReadLine();
        }

    }
}
