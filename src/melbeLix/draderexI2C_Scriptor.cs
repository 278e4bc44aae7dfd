/*
 * Interprets a small text command language one line at a time and turns each valid line into a
 * WriteRead event carrying a write length, a read length and the parsed bytes. A rejected line
 * raises Error instead. ExecuteLines numbers the lines from 1 and hands each one to ExecuteLine,
 * which strips comments, splits the line into tokens and validates it. The private Do_ helpers
 * wrap the results in event args. The component performs no I/O itself, so subscribers decide what
 * a write or read does. The two Allow flags are read afresh on each ExecuteLine call.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace melbeLix
{
    [DefaultEvent("WriteRead")]
	public class draderexI2C_Scriptor : Component
	{
        #region events

        private I2CScriptorIOHandler onWriteRead;
        private I2CScriptorErrorHandler onError;

        /// <summary>
        /// For R commands WriteLen is 1 while WriteData still holds every parsed byte, including
        /// the read count at index 1.
        /// </summary>
        public class I2CScriptorIOEventArgs : EventArgs
        {
            public int WriteLen;
            public int ReadLen;
            public Byte[] WriteData;

            public I2CScriptorIOEventArgs(int wlen, int rlen, Byte[] wdata)
            {
                WriteLen = wlen;
                ReadLen = rlen;
                WriteData = wdata;
            }
        }

        public delegate void I2CScriptorIOHandler(object sender, I2CScriptorIOEventArgs e);

        public class I2CScriptorErrorEventArgs : EventArgs
        {
            /// <summary>
            /// LineNum is -1 when ExecuteLine was called without a number. ParamNum counts tokens
            /// after the command word, so the first value is 1, or it is -1 when the error is not
            /// tied to one value.
            /// </summary>
            public int LineNum;
            public int ParamNum;
            public string Message;

            public I2CScriptorErrorEventArgs(string message, int linenum, int paramnum)
            {
                Message = message;
                LineNum = linenum;
                ParamNum = paramnum;
            }
        }

        public delegate void I2CScriptorErrorHandler(object sender, I2CScriptorErrorEventArgs e);
        
        
        public event I2CScriptorIOHandler WriteRead
        {
            add
            {
                onWriteRead += value;
            }
            remove
            {
                onWriteRead -= value;
            }
        }

        public event I2CScriptorErrorHandler Error
        {
            add
            {
                onError += value;
            }
            remove
            {
                onError -= value;
            }
        }

        protected virtual void OnWriteRead(I2CScriptorIOEventArgs e)
        {
            if (onWriteRead != null) onWriteRead(this, e);
        }

        protected virtual void OnError(I2CScriptorErrorEventArgs e)
        {
            if (onError != null) onError(this, e);
        }


        #endregion

        private char[] commentDelimiters = { '#', ';' };
        private char[] separator = { ' ' };

        #region public properties

        [DefaultValue(true), Category("Behavior")]
        [Description("Allow Read Command in the input.")]
        public bool AllowReadCmd
        {
            get => mAllowRead;
            set => mAllowRead = value;
        }

        [DefaultValue(true)]
        [Description("Allow At Sign (@) Command in the input.")]
        [Category("Behavior")]
        public bool AllowAtSignCmd
        {
            get => mAllowAtSign;
            set => mAllowAtSign = value;
        }
        #endregion


        #region public methods
        /// <summary>
        /// Lines are numbered from 1, and a null entry throws inside ExecuteLine.
        /// </summary>
        public void ExecuteLines(string[] lines)
        {
            for (int i = 0; i < lines.Length; i++)
                ExecuteLine(lines[i], i + 1);
        }

        /// <summary>
        /// Runs only the first length entries, for a partly filled buffer; a length above
        /// lines.Length throws IndexOutOfRangeException.
        /// </summary>
        public void ExecuteLines(int length, string[] lines)
        {
            for (int i = 0; i < length; i++)
                ExecuteLine(lines[i], i + 1);
        }

        /// <summary>
        /// Errors from this overload report LineNum -1.
        /// </summary>
        public void ExecuteLine(string line)
        {
            ExecuteLine(line, -1);
        }

        public void ExecuteLine(string line, int lineno)
        {
            // Cut off any end-of-line comments

            int x = line.IndexOfAny(commentDelimiters);
            // Everything from the first '#' or ';' onward is dropped, so "W 50 01 ; init" becomes
            // "W 50 01".
            if (x >= 0) line= line.Remove(x);

            // Trim any leading or trailing whitespace
            line = line.Trim();
            if (line.Length < 1) return;  // We have nothing to do, so exit

            // Separate each parameter in the line and place the parameters in
            // a string array

            string[] s = line.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            // A bare command word is rejected here, which also means an @ line needs at least one
            // value after it.
            if (s.Length < 2)
            {
                Do_Error("Missing parameters", lineno);
                return;
            }

            // data[i] holds token i+1, so for "R 50 04" data is {0x50, 0x04}.
            byte[] data = new byte[s.Length - 1];
            int count;
            bool parsedOk;

            // Verify parameters 2..n  can be parsed as bytes and save them in the
            // data array

            for (count = 1; count < s.Length; count++)
            {
                // Each value must be one hex byte without a 0x prefix, 00 to FF. "100" or "0x10"
                // fails and stops the whole line before any event, reporting the token index; for
                // example "W 50 ZZ" reports parameter 2.
                parsedOk = Byte.TryParse(s[count], NumberStyles.HexNumber, null, out data[count - 1]);
                if (!parsedOk)
                {
                    Do_Error("Invalid value", lineno, count);
                    return;
                }
            }

            // The data has been checked and saved in data array. Now decode the
            // first parameter as the command

            switch (s[0].ToUpper())
            {
                case "W":  // Write
                    // Every parsed byte is written: "W 50 01 FF" raises WriteRead with lengths 3
                    // and 0 and the bytes {50, 01, FF}.
                    Do_WriteRead(data.Length, 0, data);
                    break;
                case "R":     // Read
                    if (!mAllowRead)
                    {
                        Do_Error("Read command not supported", lineno);
                        break;                        
                    }
                    // We support either R <a> or R <a> <n> where 
                    // <a> is the read address and <n> is the number of
                    // bytes to read

                    switch (s.Length)
                    {
                        // R <a>: one address byte is written and one byte is read.
                        case 2:
                            Do_WriteRead(1, 1, data);
                            break;
                        case 3:
                            // R <a> <n>: the read length comes from data[1], so "R 50 04" reads 4
                            // bytes and "R 50 00" gives a read length of 0.
                            Do_WriteRead(1, data[1], data);
                            break;
                        default:
                            Do_Error("Invalid number of parameters", lineno);
                            break;
                    }
                    break; 
                // An accepted @ line raises no event; its values were only checked for hex syntax
                // above.
                case "@":
                    if (!mAllowAtSign) Do_Error("@ command not supported", lineno);
                    break;
                // Command words are compared after ToUpper, so "w" and "r" are accepted too.
                default:
                    Do_Error("Unknown command: " + s[0], lineno);
                    break;
            }

        }

        /// <summary>
        /// Accepts only a seven-character line starting with 'P' whose second and third tokens are
        /// hex bytes; for example "P 1A 2B" gives address 0x1A and data 0x2B. Any other length
        /// fails, so "P 1A 2B 3C" is rejected even though it has enough tokens. When false is
        /// returned, address or data may already hold a parsed value or the 0 that TryParse stores
        /// on failure.
        /// </summary>
        public bool Get_Parameter(string line, ref byte address, ref byte data)
        {
            bool valid;

            if (line == null) return false;
            if (line.Length != 7) return false;
            if (line[0] != 'P') return false;

            string[] s = line.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            if (s.Length < 3) return false;

            valid = Byte.TryParse(s[1], NumberStyles.HexNumber, null, out address);
            if (!valid) return false;

            valid = Byte.TryParse(s[2], NumberStyles.HexNumber, null, out data);
            if (!valid) return false;

            return true;

        }

        #endregion

        #region helper methods

        private void Do_WriteRead(int wlen, int rlen, Byte[] wdata)
        {
            OnWriteRead(new I2CScriptorIOEventArgs(wlen, rlen, wdata));
        }

        /// <summary>
        /// Both numbers default to -1, the "not known" value carried in the error args.
        /// </summary>
        private void Do_Error(string message, int lineno = -1, int paramno = -1)
        {
            OnError(new I2CScriptorErrorEventArgs(message, lineno, paramno));
        }
        #endregion

        #region fields for properties

        /// <summary>
        /// Both commands start enabled, matching the DefaultValue(true) attributes on the
        /// properties.
        /// </summary>
        private bool mAllowRead = true;
        private bool mAllowAtSign = true;

        #endregion

    }

}
