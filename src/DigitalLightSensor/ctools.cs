/*
 * Static helpers used by a Windows Forms program. They parse and format numbers, convert
 * multi-byte integers and floating-point values to and from arrays of two-character hex strings,
 * and build and checksum 64-entry USB packets. They also read values from controls that raise
 * events, keep combo box items unique, busy-wait while the UI stays responsive, build date/time
 * strings and create or append to CSV files. Packet data flows as a string[] of hex bytes: the
 * *_to_bytesString overloads write a value at an offset with its low byte first, the bytes_to_*
 * overloads read it back, and USB_CalculateCRC and USB_checkCRC produce and verify the XOR
 * checksum kept in the last entry. On bad input most helpers return 0 or "" rather than throw, and
 * many also show a MessageBox.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Collections;

namespace DigitalLightSensor
{
    public static class ctools
    {

        /// <summary>
        /// Parses input in the given Base through Convert.ToInt32, which accepts bases 2, 8, 10 and
        /// 16. Any exception, such as bad digits, an unsupported base or an out-of-range value, is
        /// swallowed and gives 0 with IsValid false. With base 16, "FFFFFFFF" gives -1, because
        /// non-decimal text is read as a 32-bit two's complement pattern.
        /// </summary>
        public static int string_to_int(ref bool IsValid, string input, int Base)
        {
            // IsValid is cleared first so that every exit path leaves it set, whatever the caller
            // passed in.
            IsValid = false;
            int result = 0;
            try
            {
                result = Convert.ToInt32(input, Base);
                IsValid = true;
            }
            catch
            {
                IsValid = false;
                result = 0;
            }
            return result;
        }

        public static double string_to_double(ref bool IsValid, string input)
        {
            IsValid = false;
            double result = 0;
            try
            {
                result = Convert.ToDouble(input);
                IsValid = true;
            }
            catch
            {
                IsValid = false;
                result = 0.0;
            }
            return result;
        }

        /// <summary>
        /// Routes to the base-aware overload with base 10. Unlike the ref overload, a parse failure
        /// shows a MessageBox before returning 0.
        /// </summary>
        public static double string_to_double(string input) { return string_to_double(input, 10); }

        /// <summary>
        /// Decimal shortcut for the base-aware int parser.
        /// </summary>
        public static int string_to_int(ref bool IsValid, string input) { return string_to_int(ref IsValid, input, 10); }

        /// <summary>
        /// Same pattern as string_to_double, but the result is narrowed to float by
        /// Convert.ToSingle; text beyond float range fails and yields 0 with IsValid false.
        /// </summary>
        public static float string_to_single(ref bool IsValid, string input)
        {
            IsValid = false;
            float result = 0;
            try
            {
                result = Convert.ToSingle(input);
                IsValid = true;
            }
            catch
            {
                IsValid = false;
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Convert.ToInt32(double) rounds to the nearest integer and sends halves to the even
        /// neighbour, so 2.5 gives 2 and 3.5 gives 4. NaN or a value outside the int range throws,
        /// which is caught as IsValid false with result 0.
        /// </summary>
        public static int double_to_int(ref bool IsValid, double input)
        {
            try
            {
                // IsValid is set only in the branches, so the caller's prior value is overwritten
                // on both paths.
                int result = Convert.ToInt32(input);
                IsValid = true;
                return result;
            }
            catch
            {
                IsValid = false;
                return 0;
            }
        }

        /// <summary>
        /// Widens an int to double; the try/catch keeps the same IsValid contract as the other
        /// converters.
        /// </summary>
        public static double int_to_double(ref bool IsValid, int input)
        {
            IsValid = false;
            double result = 0;
            try
            {
                result = Convert.ToDouble(input);
                IsValid = true;
            }
            catch
            {
                IsValid = false;
                result = 0.0;
            }
            return result;
        }

        /// <summary>
        /// Rounds input_d to NumberOfDecimalPlaces (0 to 16) by formatting it with a fixed "0.00…"
        /// pattern and parsing the text back. For example, 3.14159 with 2 places gives "3.14" and
        /// then 3.14. Both steps use the current culture, so the separator written is the one read
        /// back.
        /// </summary>
        public static double format_Double(double input_d, int NumberOfDecimalPlaces)
        {
            string input_s = "";
            if (NumberOfDecimalPlaces == 0)
                input_s = input_d.ToString("0.");
            else if (NumberOfDecimalPlaces == 1)
                input_s = input_d.ToString("0.0");
            else if (NumberOfDecimalPlaces == 2)
                input_s = input_d.ToString("0.00");
            else if (NumberOfDecimalPlaces == 3)
                input_s = input_d.ToString("0.000");
            else if (NumberOfDecimalPlaces == 4)
                input_s = input_d.ToString("0.0000");
            else if (NumberOfDecimalPlaces == 5)
                input_s = input_d.ToString("0.00000");
            else if (NumberOfDecimalPlaces == 6)
                input_s = input_d.ToString("0.000000");
            else if (NumberOfDecimalPlaces == 7)
                input_s = input_d.ToString("0.0000000");
            else if (NumberOfDecimalPlaces == 8)
                input_s = input_d.ToString("0.00000000");
            else if (NumberOfDecimalPlaces == 9)
                input_s = input_d.ToString("0.000000000");
            else if (NumberOfDecimalPlaces == 10)
                input_s = input_d.ToString("0.0000000000");
            else if (NumberOfDecimalPlaces == 11)
                input_s = input_d.ToString("0.00000000000");
            else if (NumberOfDecimalPlaces == 12)
                input_s = input_d.ToString("0.000000000000");
            else if (NumberOfDecimalPlaces == 13)
                input_s = input_d.ToString("0.0000000000000");
            else if (NumberOfDecimalPlaces == 14)
                input_s = input_d.ToString("0.00000000000000");
            else if (NumberOfDecimalPlaces == 15)
                input_s = input_d.ToString("0.000000000000000");
            else if (NumberOfDecimalPlaces == 16)
                input_s = input_d.ToString("0.0000000000000000");
            // Parsing back turns the rounded text into a number again, so the caller gets a
            // double, not a string.
            input_d = Convert.ToDouble(input_s);
            return input_d;
        }

        /// <summary>
        /// Parses input in Base and then narrows it to a byte. A value outside 0..255, such as
        /// "1FF" in base 16, or unparsable text returns 0, which callers cannot tell apart from a
        /// real "00".
        /// </summary>
        public static byte string_to_byte(string input, int Base)
        {
            try
            {
                // Parsing goes through int first so that the base-aware Convert overload can be
                // used before the range check.
                int x = Convert.ToInt32(input, Base);
                // Convert.ToByte throws for values outside 0..255; the catch below turns that into
                // 0.
                byte y = Convert.ToByte(x);
                return y;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Converts text in base 2, 8, 10 or 16 to double. Any other base, or text that fails to
        /// convert, shows a MessageBox and returns 0. The binary decoder at the end of the class
        /// calls it on single bit characters and on the 8-bit exponent field.
        /// </summary>
        public static double string_to_double(string inputS, int inputStringBase)
        {
            double result = 0;
            int i = 0;
            string msg;
            // The four inequalities are combined with non-short-circuit &, which here gives the
            // same result as && because each side is a plain comparison.
            if (
                inputStringBase != 2 &
                inputStringBase != 10 &
                inputStringBase != 8 &
                inputStringBase != 16)
            {
                msg = "ERROR in string_to_double().  Invalid input base value.";
                MessageBox.Show(msg);
                return 0;
            }
            try
            {
                // Non-decimal text is read as a 32-bit integer, so it can only give whole numbers,
                // and 32-digit binary or 8-digit hex patterns with the top bit set come out
                // negative (for example "FFFFFFFF" in base 16 gives -1.0).
                if (inputStringBase != 10)
                {
                    // Convert.ToInt32 rejects text that does not fit 32 bits, and the catch below
                    // turns that into 0 with a message.
                    i = Convert.ToInt32(inputS, inputStringBase);
                    result = Convert.ToDouble(i);
                }
                else
                    result = Convert.ToDouble(inputS);
            }
            catch
            {
                msg = "ERROR in string_to_double().  Unable to convert " + inputS + " to double.";
                MessageBox.Show(msg);
                return 0;
            }
            return result;

        }

        /// <summary>
        /// Returns a fresh 64-byte packet buffer with every byte zero.
        /// </summary>
        public static byte[] createUSBCommandByteArray()
        {
            byte[] buffer64 = new byte[64];
            for (int i = 0; i < 64; i++)
            {
                buffer64[i] = 0;
            }
            return buffer64;
        }

        /// <summary>
        /// Returns a 64-entry packet in hex-string form with each entry "00". This is the layout
        /// that the CRC helpers (entry 63) and USB_CheckForError (entry 62) index into, and the
        /// *_to_bytesString overloads write values into it at given offsets.
        /// </summary>
        public static string[] createUSBCommandStringArray()
        {
            string[] buffer64 = new string[64];
            for (int i = 0; i < 64; i++)
            {
                buffer64[i] = "00";
            }
            return buffer64;
        }

        /// <summary>
        /// Busy-waits until delayTime has passed in seconds ("S"), milliseconds ("MS") or minutes
        /// ("M"), with units matched without regard to case. An unknown unit shows a MessageBox and
        /// falls back to milliseconds, so timeDelay(250, "ms") and timeDelay(250, "xx") both wait
        /// about 250 ms.
        /// </summary>
        public static void timeDelay(double delayTime, string time)
        {
            //Uses DoEvents to keep the computer responsive while delaying the time        
            time = time.ToUpper();
            // The check runs after ToUpper, so "s", "Ms" and "m" are all accepted.
            if (time != "S" && time != "MS" && time != "M")
            {
                MessageBox.Show("ERROR in timeDelay().  Invalid delay time units.");
                time = "MS";
            }
            // The end time is measured from DateTime.Now at this point; a zero or negative delay
            // makes the loop below end at once.
            DateTime dt = DateTime.Now.AddSeconds(delayTime);
            if (time == "S")
            {
                dt = DateTime.Now.AddSeconds(delayTime);
            }
            else if (time == "MS")
            {
                dt = DateTime.Now.AddMilliseconds(delayTime);
            }
            else if (time == "M")
            {
                dt = DateTime.Now.AddMinutes(delayTime);
            }
            // Spins on the UI thread rather than sleeping. Each pass runs Application.DoEvents, so
            // pending window messages, including other event handlers, can run during the wait.
            while (dt > DateTime.Now)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Integer overload; the int is widened to double and the units string is handled by the
        /// double version.
        /// </summary>
        public static void timeDelay(int delayTime, string time)
        {
            double dT = 0;
            dT = Convert.ToDouble(delayTime);
            timeDelay(dT, time);
        }

        /// <summary>
        /// Positions within the array returned by GetDateTime. They are public and mutable, so
        /// changing one moves that field for every caller. They must stay distinct and within
        /// 0..10, because the array has 11 entries.
        /// </summary>
        public static int second_inx = 0;
        public static int minute_inx = 1;
        public static int hour_inx = 2;
        public static int date_inx = 3;
        public static int month_inx = 4;
        public static int day_inx = 5;
        public static int year_inx = 6;
        public static int ampm_inx = 7;
        public static int time0_inx = 8;
        public static int time1_inx = 9;
        public static int time2_inx = 10;
        /// <summary>
        /// Snapshots DateTime.Now into an 11-entry string array. It holds the raw parts, a 12-hour
        /// hour with an AM/PM marker, and three composed strings. For 00:05:07 on a Tuesday, 3
        /// March, the hour becomes "12" with "AM", minutes "05", seconds "07", time0 "12:05 AM",
        /// time1 "3/3/&lt;year&gt;" and time2 "Tuesday, 3/3".
        /// </summary>
        public static string[] GetDateTime()
        {
            // The placeholder "x" entries are all overwritten below; the array length of 11 must
            // cover the largest index field.
            string[] datetime = new string[] { "x", "x", "x", "x", "x", "x", "x", "x", "x", "x", "x" };
            DateTime dt = DateTime.Now;
            datetime[second_inx] = dt.Second.ToString();
            datetime[minute_inx] = dt.Minute.ToString();
            datetime[hour_inx] = dt.Hour.ToString();
            datetime[month_inx] = dt.Month.ToString();
            datetime[date_inx] = dt.Day.ToString();
            datetime[year_inx] = dt.Year.ToString();
            datetime[day_inx] = dt.DayOfWeek.ToString();

            // The 24-hour hour is read back from the string just stored so it can be mapped to
            // 12-hour form.
            int hours = Convert.ToInt32(datetime[hour_inx]);
            datetime[ampm_inx] = "AM";
            // 12 stays 12 with PM, 13..23 become 1..11 with PM, 0 becomes 12 with AM, and 1..11
            // stay unchanged with AM.
            if (hours >= 12)
            {
                if (hours > 12)
                    hours = hours - 12;
                datetime[ampm_inx] = "PM";
            }
            else
            {
                if (hours == 0)
                    hours = 12;
                datetime[ampm_inx] = "AM";
            }
            datetime[hour_inx] = hours.ToString();

            // Only minutes and seconds are padded; hour, month and day of month stay one digit
            // when below 10, which is why time1 can read "3/3/…".
            if (datetime[minute_inx].Length == 1) // Add leading 0 to make all values 2 chars in length.
                datetime[minute_inx] = "0" + datetime[minute_inx];

            if (datetime[second_inx].Length == 1) // Add leading 0 to make all values 2 chars in length.
                datetime[second_inx] = "0" + datetime[second_inx];

            // The composed strings are built after the hour conversion and padding, so they use
            // the 12-hour, zero-padded values.
            datetime[time0_inx] = datetime[hour_inx] + ":" + datetime[minute_inx] + " " + datetime[ampm_inx];
            datetime[time1_inx] = datetime[month_inx] + "/" + datetime[date_inx] + "/" + datetime[year_inx];
            // day_inx holds the weekday name from DayOfWeek.ToString(), while date_inx holds the
            // day of the month.
            datetime[time2_inx] = datetime[day_inx] + ", " + datetime[month_inx] + "/" + datetime[date_inx];
            return datetime;
        }

        /// <summary>
        /// Reads one property of a control that raised an event, chosen by a key matched without
        /// regard to case ("TYPE", "NAME", "VALUE", and so on). Keys are valid only for the control
        /// kinds listed below. An unknown key shows a MessageBox and returns "". Values come back
        /// boxed in their native type: decimal for NumericUpDown values, int for TrackBar values,
        /// bool for Checked, and string otherwise.
        /// </summary>
        public static object getEventSenderData(string typeToReturn, object sender, EventArgs e)
        {
            string returnstring = "";
            object returnValue = returnstring;

            // The cast requires sender to be a Control; any other object throws
            // InvalidCastException here.
            Control controlSender = (Control)sender;
            // typeToReturn is uppercased once so each switch can compare against upper-case keys.
            typeToReturn = typeToReturn.ToUpper();
            // GetType() == typeof(...) is an exact match, so a subclass of any listed control
            // falls through every branch and the method returns "".
            if (controlSender.GetType() == typeof(System.Windows.Forms.NumericUpDown))
            {
                switch (typeToReturn)
                {
                    case "TYPE":
                        returnValue = "NumericUpDown";
                        break;

                    case "MINVALUE":
                        // NumericUpDown Minimum, Maximum, Value and Increment are decimals, so
                        // callers must unbox them as decimal, not int.
                        returnValue = ((System.Windows.Forms.NumericUpDown)sender).Minimum;
                        break;

                    case "MAXVALUE":
                        returnValue = ((System.Windows.Forms.NumericUpDown)sender).Maximum;
                        break;

                    case "VALUE":
                        returnValue = ((System.Windows.Forms.NumericUpDown)sender).Value;
                        break;

                    case "INCREMENT":
                        returnValue = ((System.Windows.Forms.NumericUpDown)sender).Increment;
                        break;

                    case "NAME":
                        returnValue = controlSender.Name;
                        break;

                    default:
                        MessageBox.Show("Error- Unknown return type in: getEventSenderData()");
                        break;
                }
            }
            else if (controlSender.GetType() == typeof(System.Windows.Forms.TrackBar))
            {
                switch (typeToReturn)
                {
                    case "TYPE":
                        returnValue = "TrackBar";
                        break;

                    case "MINVALUE":
                        returnValue = ((System.Windows.Forms.TrackBar)sender).Minimum;
                        break;

                    case "MAXVALUE":
                        returnValue = ((System.Windows.Forms.TrackBar)sender).Maximum;
                        break;

                    case "VALUE":
                        returnValue = ((System.Windows.Forms.TrackBar)sender).Value;
                        break;

                    case "TICKFREQUENCY":
                        returnValue = ((System.Windows.Forms.TrackBar)sender).TickFrequency;
                        break;

                    case "NAME":
                        returnValue = controlSender.Name;
                        break;

                    default:
                        MessageBox.Show("Error- Unknown return type in: getEventSenderData()");
                        break;
                }
            }
            else if (controlSender.GetType() == typeof(System.Windows.Forms.ComboBox))
            {
                switch (typeToReturn)
                {
                    case "TYPE":
                        returnValue = "ComboBox";
                        break;

                    case "SELECTEDITEM":
                        // SelectedItem is null when nothing is selected, and calling ToString on
                        // it then throws NullReferenceException.
                        returnValue = ((System.Windows.Forms.ComboBox)sender).SelectedItem.ToString();
                        break;

                    case "NAME":
                        returnValue = controlSender.Name;
                        break;

                    default:
                        MessageBox.Show("Error- Unknown return type in: getEventSenderData()");
                        break;
                }
            }
            else if (controlSender.GetType() == typeof(System.Windows.Forms.CheckBox))
            {
                switch (typeToReturn)
                {
                    case "TYPE":
                        returnValue = "CheckBox";
                        break;

                    case "CHECKED":
                        // Boxed bool; callers cast the returned object back to bool.
                        returnValue = ((System.Windows.Forms.CheckBox)sender).Checked;
                        break;

                    case "NAME":
                        returnValue = controlSender.Name;
                        break;

                    default:
                        MessageBox.Show("Error- Unknown return type in: getEventSenderData()");
                        break;
                }
            }
            else if (controlSender.GetType() == typeof(System.Windows.Forms.RadioButton))
            {
                switch (typeToReturn)
                {
                    case "TYPE":
                        returnValue = "RadioButton";
                        break;

                    case "CHECKED":
                        returnValue = ((System.Windows.Forms.RadioButton)sender).Checked;
                        break;

                    case "NAME":
                        returnValue = controlSender.Name;
                        break;

                    default:
                        MessageBox.Show("Error- Unknown return type in: getEventSenderData()");
                        break;

                }
            }
            else if (controlSender.GetType() == typeof(System.Windows.Forms.Button))
            {
                switch (typeToReturn)
                {
                    case "TYPE":
                        returnValue = "Button";
                        break;

                    case "NAME":
                        returnValue = controlSender.Name;
                        break;

                    default:
                        MessageBox.Show("Error- Unknown return type in: getEventSenderData()");
                        break;
                }
            }
            else if (controlSender.GetType() == typeof(System.Windows.Forms.TextBox))
            {
                switch (typeToReturn)
                {
                    case "TYPE":
                        returnValue = "TextBox";
                        break;

                    case "NAME":
                        returnValue = controlSender.Name;
                        break;

                    default:
                        MessageBox.Show("Error- Unknown return type in: getEventSenderData()");
                        break;
                }
            }
            else if (controlSender.GetType() == typeof(System.Windows.Forms.TabControl))
            {
                switch (typeToReturn)
                {
                    case "TYPE":
                        returnValue = "TabControl";
                        break;

                    case "NAME":
                        returnValue = controlSender.Name;
                        break;

                    // Reads the caption of the tab that is currently selected.
                    case "SELECTEDTAB.TEXT":
                        TabControl tc = (TabControl)controlSender;
                        TabPage tp = tc.SelectedTab;
                        returnValue = tp.Text;
                        break;

                    default:
                        MessageBox.Show("Error- Unknown return type in: getEventSenderData()");
                        break;
                }
            }
            // Stays "" when the sender's type matches none of the branches.
            return returnValue;
        }

        /// <summary>
        /// Combines two byte values, given as text in Base, into an unsigned 16-bit number with
        /// MSBpart as the high byte. For ("34", "12", 16) the binary strings are "00110100" and
        /// "00010010", concatenated high first into 0x1234, which is 4660.
        /// </summary>
        public static ushort bytes_to_UINT16(string LSBpart, string MSBpart, int Base)
        {
            // Each part is padded to 8 binary digits so that the LSB occupies exactly the low 8
            // bits of the concatenation.
            string bin1 = Convert.ToString(Convert.ToInt32(MSBpart, Base), 2).PadLeft(8, '0');
            string bin0 = Convert.ToString(Convert.ToInt32(LSBpart, Base), 2).PadLeft(8, '0');
            // High byte first, because Convert parses binary text most significant digit first.
            string bin01 = bin1 + bin0;
            // A part above 255 makes its binary text longer than 8 digits and the total longer
            // than 16, which Convert.ToUInt16 rejects with an exception, and that exception is not
            // caught here.
            ushort result = Convert.ToUInt16(bin01, 2);
            return result;
        }

        /// <summary>
        /// Reads a 16-bit value from two entries of a hex-string packet, low byte at index_ptr and
        /// high byte at index_ptr + 1. A null array or one with fewer than index_ptr + 2 entries
        /// gives 0, the same as a stored zero.
        /// </summary>
        public static ushort bytes_to_UInt16(string[] array, int index_ptr, int Base)
        {
            // Guard checks return 0 rather than throw, so callers cannot tell a short array from a
            // stored zero.
            if (array == null) return 0;
            if (array.Length < index_ptr + 2) return 0;
            ushort result = ctools.bytes_to_UINT16(array[index_ptr], array[index_ptr + 1], Base);
            return result;
        }

        /// <summary>
        /// Signed counterpart of bytes_to_UInt16, with the same low-byte-first layout and the same
        /// return of 0 for a null or short array.
        /// </summary>
        public static short bytes_to_Int16(string[] array, int index_ptr, int Base)
        {
            if (array == null) return 0;
            if (array.Length < index_ptr + 2) return 0;
            short result = ctools.bytes_to_INT16(array[index_ptr], array[index_ptr + 1], Base);
            return result;
        }

        /// <summary>
        /// Builds the same 16-digit binary string as bytes_to_UINT16, then parses it as a signed
        /// value.
        /// </summary>
        public static short bytes_to_INT16(string LSBpart, string MSBpart, int Base)
        {
            string bin1 = Convert.ToString(Convert.ToInt32(MSBpart, Base), 2).PadLeft(8, '0');
            string bin0 = Convert.ToString(Convert.ToInt32(LSBpart, Base), 2).PadLeft(8, '0');
            string bin01 = bin1 + bin0;
            // Convert.ToInt16 treats a 16-digit base-2 string as two's complement, so ("FF", "FF",
            // 16) gives -1 and ("00", "80", 16) gives -32768.
            short result = Convert.ToInt16(bin01, 2);
            return result;
        }

        /// <summary>
        /// Reads a signed 32-bit value from four packet entries starting at index_ptr, low byte
        /// first. It returns 0 when the array is null or has fewer than index_ptr + 4 entries.
        /// </summary>
        public static int bytes_to_Int32(ref string[] array, int index_ptr, int Base)
        {
            if (array == null) return 0;
            if (array.Length < index_ptr + 4) return 0;
            return ctools.bytes_to_INT32(array[index_ptr], array[index_ptr + 1], array[index_ptr + 2], array[index_ptr + 3], Base);
        }

        /// <summary>
        /// Concatenates four 8-bit binary strings with MSBpart_3 leftmost into a 32-digit pattern.
        /// Parts (LSB first) "78", "56", "34", "12" in base 16 give 0x12345678.
        /// </summary>
        public static int bytes_to_INT32(string LSBpart_0, string part_1, string part_2, string MSBpart_3, int Base)
        {
            string bin3 = Convert.ToString(Convert.ToInt32(MSBpart_3, Base), 2).PadLeft(8, '0');
            string bin2 = Convert.ToString(Convert.ToInt32(part_2, Base), 2).PadLeft(8, '0');
            string bin1 = Convert.ToString(Convert.ToInt32(part_1, Base), 2).PadLeft(8, '0');
            string bin0 = Convert.ToString(Convert.ToInt32(LSBpart_0, Base), 2).PadLeft(8, '0');
            string bin3210 = bin3 + bin2 + bin1 + bin0;
            // A 32-digit pattern with the top bit set parses as negative (two's complement), so
            // "FF" in all four parts gives -1.
            int result = Convert.ToInt32(bin3210, 2);
            return result;
        }

        /// <summary>
        /// Unsigned counterpart of bytes_to_Int32, with the same layout and the same return of 0
        /// for a null or short array.
        /// </summary>
        public static uint bytes_to_UInt32(ref string[] array, int index_ptr, int Base)
        {
            if (array == null) return 0;
            if (array.Length < index_ptr + 4) return 0;
            return ctools.bytes_to_UINT32(array[index_ptr], array[index_ptr + 1], array[index_ptr + 2], array[index_ptr + 3], Base);
        }

        /// <summary>
        /// Same concatenation as bytes_to_INT32, but each part and the whole pattern are parsed as
        /// uint, so four "FF" parts give 4294967295 instead of -1.
        /// </summary>
        public static uint bytes_to_UINT32(string LSBpart_0, string part_1, string part_2, string MSBpart_3, int Base)
        {
            string bin3 = Convert.ToString(Convert.ToUInt32(MSBpart_3, Base), 2).PadLeft(8, '0');
            string bin2 = Convert.ToString(Convert.ToUInt32(part_2, Base), 2).PadLeft(8, '0');
            string bin1 = Convert.ToString(Convert.ToUInt32(part_1, Base), 2).PadLeft(8, '0');
            string bin0 = Convert.ToString(Convert.ToUInt32(LSBpart_0, Base), 2).PadLeft(8, '0');
            string bin3210 = bin3 + bin2 + bin1 + bin0;
            uint result = Convert.ToUInt32(bin3210, 2);
            return result;
        }

        /// <summary>
        /// Decodes a 4-byte array as a float, or an 8-byte array as a double narrowed to float. Any
        /// other length returns 0. BitConverter reads the bytes in the machine's byte order, which
        /// on little-endian hardware means input[0] is the least significant byte.
        /// </summary>
        public static float bytes_to_Single(byte[] input)
        {
            // Example: bytes {0x00, 0x00, 0x80, 0x3F} on a little-endian machine decode to 1.0f.
            if (input.Length == 4)
            {
                Single result = BitConverter.ToSingle(input, 0);
                return result;
            }
            else if (input.Length == 8)
            {
                // A double outside float range becomes positive or negative infinity when it is
                // narrowed.
                double result = BitConverter.ToDouble(input, 0);
                Single result2 = Convert.ToSingle(result);
                return result2;
            }
            else
                return 0;
        }

        /// <summary>
        /// Parses the first four entries as hex bytes and decodes them as a float. Entries that
        /// fail to parse count as 0x00, and an array with fewer than four entries throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static float bytes_to_Single(string[] input)
        {
            // string_to_byte returns 0 on bad text, so a malformed entry silently zeroes that byte
            // instead of stopping the decode.
            return (ctools.bytes_to_Single(new byte[] { 
                string_to_byte(input[0],16), 
                string_to_byte(input[1],16), 
                string_to_byte(input[2],16), 
                string_to_byte(input[3],16) }));
        }

        /// <summary>
        /// Decodes the float stored in input[startingIndex..startingIndex+3]. For a 64-entry
        /// packet, startingIndex can be at most 60, and 61 or more shows a MessageBox and returns
        /// 0.
        /// </summary>
        public static float bytes_to_Single(string[] input, int startingIndex)
        {
            // startingIndex + 3 is the last index read, so it must be below input.Length.
            if (startingIndex + 3 >= input.Length)
            {
                MessageBox.Show("ERROR in bytes_to_Single().  'startingIndex + 4 is longer than input array.'");
                return 0;
            }
            return (ctools.bytes_to_Single(new string[] { 
                input[startingIndex], 
                input[startingIndex+1], 
                input[startingIndex+2], 
                input[startingIndex+3] }));
        }

        /// <summary>
        /// Decodes an 8-byte array as a double, or a 4-byte array as a float widened to double. Any
        /// other length returns 0. Byte order follows the machine, as in bytes_to_Single.
        /// </summary>
        public static double bytes_to_Double(byte[] input)
        {
            if (input.Length == 4)
            {
                float floatValue = BitConverter.ToSingle(input, 0);
                double doubleValue = Convert.ToDouble(floatValue);
                return doubleValue;
            }
            else if (input.Length == 8)
            {

                double doubleValue = BitConverter.ToDouble(input, 0);
                return doubleValue;
            }
            else
                return 0;
        }

        /// <summary>
        /// Parses the first eight entries as hex bytes and decodes them as a double. For example,
        /// {"00","00","00","00","00","00","F0","3F"} gives 1.0 on a little-endian machine.
        /// </summary>
        public static double bytes_to_Double(string[] input)
        {
            return (ctools.bytes_to_Double(new byte[] {
                string_to_byte(input[0],16),
                string_to_byte(input[1],16), 
                string_to_byte(input[2],16), 
                string_to_byte(input[3],16), 
                string_to_byte(input[4],16), 
                string_to_byte(input[5],16), 
                string_to_byte(input[6],16), 
                string_to_byte(input[7],16) }));
        }

        /// <summary>
        /// Decodes the double stored in input[startingIndex..startingIndex+7]. For a 64-entry
        /// packet, startingIndex can be at most 56.
        /// </summary>
        public static double bytes_to_Double(string[] input, int startingIndex)
        {
            // startingIndex + 7 is the last index read, so it must be below input.Length;
            // otherwise a MessageBox is shown and 0 is returned.
            if (startingIndex + 7 >= input.Length)
            {
                MessageBox.Show("ERROR inbytes_to_Double().  'startingIndex + 8 is longer than input array.'");
                return 0;
            }
            return (ctools.bytes_to_Double(new string[] {
                input[startingIndex],
                input[startingIndex+1], 
                input[startingIndex+2], 
                input[startingIndex+3], 
                input[startingIndex+4], 
                input[startingIndex+5], 
                input[startingIndex+6], 
                input[startingIndex+7] }));
        }

        /// <summary>
        /// Returns the 4 IEEE bytes of the float in machine byte order; 1.0f gives {0x00, 0x00,
        /// 0x80, 0x3F} on little-endian hardware.
        /// </summary>
        public static Byte[] Single_to_bytes(float input)
        {
            Byte[] result;
            result = BitConverter.GetBytes(input);
            return result;
        }

        /// <summary>
        /// Returns the 8 IEEE bytes of the double in machine byte order.
        /// </summary>
        public static Byte[] Double_to_bytes(double input)
        {
            Byte[] result;
            result = BitConverter.GetBytes(input);
            return result;
        }

        /// <summary>
        /// Turns a double into eight uppercase hex strings, least significant byte first on
        /// little-endian hardware. byte_to_string does not pad, so 0x00 becomes "0", and the ref
        /// overload below pads each entry to two characters.
        /// </summary>
        public static string[] double_to_bytesString(double input)
        {
            byte[] result1 = Double_to_bytes(input);
            // Base 16 makes byte_to_string use the "X" format.
            string[] result = byte_to_string(result1, 16);
            return result;
        }

        /// <summary>
        /// Float version: four unpadded uppercase hex strings in machine byte order.
        /// </summary>
        public static string[] single_to_bytesString(float input)
        {
            byte[] result1 = Single_to_bytes(input);
            string[] result = byte_to_string(result1, 16);
            return result;
        }

        /// <summary>
        /// Parses int16 as a signed 16-bit value in Base and splits it into two-character hex
        /// strings, low byte in [0] and high byte in [1]. For "-2" in base 10 the value is 0xFFFE,
        /// so the result is {"FE", "FF"}.
        /// </summary>
        public static string[] INT16_to_bytesString(string int16, int Base)
        {
            string[] result = new string[2];
            // Text outside -32768..32767, or invalid for Base, throws here; no exception is caught
            // in this method.
            Int16 int16value = Convert.ToInt16(int16, Base);
            // Masking with 0xFF keeps only the low 8 bits, so the cast to byte cannot overflow.
            byte Low = (byte)(int16value & 0xFF);
            // The shift sign-extends negative values, and the mask then keeps just bits 8..15.
            byte High = (byte)(int16value >> 8 & 0xFF);
            result[0] = Low.ToString("X");
            result[1] = High.ToString("X");
            result[0] = result[0].PadLeft(2, '0');
            result[1] = result[1].PadLeft(2, '0');
            return result;
        }

        /// <summary>
        /// Unsigned 16-bit version: parses uInt16 in Base (0..65535) and returns {low, high} as
        /// two-character hex strings. For example, "4660" in base 10 gives {"34", "12"}.
        /// </summary>
        public static string[] UInt16_to_bytesString(string uInt16, int Base)
        {
            string[] result = new string[2];
            UInt16 uint16 = Convert.ToUInt16(uInt16, Base);
            byte Lowbyte = (byte)(uint16 & 0xFF);
            byte Highbyte = (byte)(uint16 >> 8 & 0xFF);

            result[1] = Highbyte.ToString("X");
            result[0] = Lowbyte.ToString("X");
            result[1] = result[1].PadLeft(2, '0');
            result[0] = result[0].PadLeft(2, '0');
            return result;
        }

        /// <summary>
        /// Parses INT32 in Base and returns four two-character hex strings, least significant byte
        /// first. For example, "-1" in base 10 gives {"FF", "FF", "FF", "FF"} and "305419896" gives
        /// {"78", "56", "34", "12"}.
        /// </summary>
        public static string[] Int32_to_bytesString(string INT32, int Base)
        {
            string[] result = new string[4];
            // The same four masked shifts extract bytes 0..3; any exception from parsing
            // propagates to the caller.
            int int32value = Convert.ToInt32(INT32, Base);
            byte Lowbyte = (byte)(int32value & 0xFF);
            byte Mid1byte = (byte)(int32value >> 8 & 0xFF);
            byte Mid2byte = (byte)(int32value >> 16 & 0xFF);
            byte High = (byte)(int32value >> 24 & 0xFF);
            result[0] = Lowbyte.ToString("X");
            result[1] = Mid1byte.ToString("X");
            result[2] = Mid2byte.ToString("X");
            result[3] = High.ToString("X");
            result[0] = result[0].PadLeft(2, '0');
            result[1] = result[1].PadLeft(2, '0');
            result[2] = result[2].PadLeft(2, '0');
            result[3] = result[3].PadLeft(2, '0');
            return result;
        }

        /// <summary>
        /// Unsigned 32-bit version of Int32_to_bytesString, accepting 0..4294967295, with the same
        /// low-byte-first layout and padding.
        /// </summary>
        public static string[] UInt32_to_bytesString(string UINT32, int Base)
        {
            string[] result = new string[4];
            UInt32 uint32value = Convert.ToUInt32(UINT32, Base);
            byte Lowbyte = (byte)(uint32value & 0xFF);
            byte Mid1byte = (byte)(uint32value >> 8 & 0xFF);
            byte Mid2byte = (byte)(uint32value >> 16 & 0xFF);
            byte High = (byte)(uint32value >> 24 & 0xFF);
            result[0] = Lowbyte.ToString("X");
            result[1] = Mid1byte.ToString("X");
            result[2] = Mid2byte.ToString("X");
            result[3] = High.ToString("X");
            result[0] = result[0].PadLeft(2, '0');
            result[1] = result[1].PadLeft(2, '0');
            result[2] = result[2].PadLeft(2, '0');
            result[3] = result[3].PadLeft(2, '0');
            return result;
        }

        /// <summary>
        /// Returns one two-character hex string for a value parsed in Base. The text is parsed as a
        /// 16-bit unsigned value and only the low 8 bits are kept, so "300" in base 10 (0x12C)
        /// gives "2C".
        /// </summary>
        public static string UInt8_to_byteString(string uInt8, int Base)
        {
            string result = "00";
            // Parsing as UInt16 accepts 0..65535; larger values or invalid text throw.
            UInt16 uint16 = Convert.ToUInt16(uInt8, Base);
            result = ((byte)(uint16 & 0xFF)).ToString("X");
            result = result.PadLeft(2, '0');
            return result;
        }

        /// <summary>
        /// Writes the low byte of uint8 as hex into array[index_ptr]. The integer is rendered as
        /// decimal text, then parsed in Base through INT16_to_bytesString. It returns without
        /// writing when the array is null or has fewer than index_ptr + 2 entries.
        /// </summary>
        public static void UINT8_to_byteString(int uint8, ref string[] array, int index_ptr, int Base)
        {
            if (array == null) return;
            if (array.Length < index_ptr + 2) return;
            // Only result[0], the low byte, is stored below.
            string[] result = INT16_to_bytesString(uint8.ToString(), Base);
            array[index_ptr] = result[0];
        }

        /// <summary>
        /// Writes a 16-bit value into array[index_ptr] (low byte) and array[index_ptr + 1] (high
        /// byte). The integer is converted to decimal text and parsed in Base. A null or too-short
        /// array is left untouched.
        /// </summary>
        public static void INT16_to_bytesString(int uint16, ref string[] array, int index_ptr, int Base)
        {
            if (array == null) return;
            if (array.Length < index_ptr + 2) return;
            string[] result = INT16_to_bytesString(uint16.ToString(), Base);
            array[index_ptr] = result[0];
            array[index_ptr + 1] = result[1];
        }

        /// <summary>
        /// Unsigned counterpart of the method above, with the same low-then-high layout and the
        /// same guard.
        /// </summary>
        public static void UINT16_to_bytesString(ushort uint16, ref string[] array, int index_ptr, int Base)
        {
            if (array == null) return;
            if (array.Length < index_ptr + 2) return;
            // UInt16_to_bytesString already pads to two characters, so the padding below leaves
            // the strings unchanged.
            string[] result = UInt16_to_bytesString(uint16.ToString(), Base);
            result[0] = result[0].PadLeft(2, '0');
            result[1] = result[1].PadLeft(2, '0');
            array[index_ptr] = result[0];
            array[index_ptr + 1] = result[1];
        }

        /// <summary>
        /// Writes the 4 bytes of a float into array[index_ptr..index_ptr+3] in machine byte order.
        /// Nothing is written when the array is null or too short.
        /// </summary>
        public static void single_to_bytesString(float input, ref string[] array, int index_ptr)
        {
            if (array == null) return;
            if (array.Length < index_ptr + 4) return;
            // single_to_bytesString returns unpadded hex (0x05 as "5"), so each entry is padded to
            // two characters before it is stored.
            string[] result = single_to_bytesString(input);
            result[0] = result[0].PadLeft(2, '0');
            result[1] = result[1].PadLeft(2, '0');
            result[2] = result[2].PadLeft(2, '0');
            result[3] = result[3].PadLeft(2, '0');
            array[index_ptr] = result[0];
            array[index_ptr + 1] = result[1];
            array[index_ptr + 2] = result[2];
            array[index_ptr + 3] = result[3];
        }

        /// <summary>
        /// Writes the 8 bytes of a double into array[index_ptr..index_ptr+7]. Each entry is padded
        /// to two hex characters, and a null or short array is left untouched.
        /// </summary>
        public static void double_to_bytesString(double input, ref string[] array, int index_ptr)
        {
            if (array == null) return;
            if (array.Length < index_ptr + 8) return;
            // double_to_bytesString returns entries such as "0" for zero bytes, which the padding
            // below turns into "00".
            string[] result = double_to_bytesString(input);
            result[0] = result[0].PadLeft(2, '0');
            result[1] = result[1].PadLeft(2, '0');
            result[2] = result[2].PadLeft(2, '0');
            result[3] = result[3].PadLeft(2, '0');
            result[4] = result[4].PadLeft(2, '0');
            result[5] = result[5].PadLeft(2, '0');
            result[6] = result[6].PadLeft(2, '0');
            result[7] = result[7].PadLeft(2, '0');
            array[index_ptr] = result[0];
            array[index_ptr + 1] = result[1];
            array[index_ptr + 2] = result[2];
            array[index_ptr + 3] = result[3];
            array[index_ptr + 4] = result[4];
            array[index_ptr + 5] = result[5];
            array[index_ptr + 6] = result[6];
            array[index_ptr + 7] = result[7];
        }

        /// <summary>
        /// Parses a value in Base into a single byte, allowing negatives by storing the
        /// two's-complement pattern. "-1" becomes 255, "200" stays 200, and "-200" or "300" fail
        /// with IsValid false and 0. Null or empty input fails at once.
        /// </summary>
        public static byte INT32_to_byte(ref bool IsValid, string inputInt, int Base)
        {
            byte result = 0x00;
            if (inputInt == null)
            {
                IsValid = false;
                return 0x00;
            }
            else if (inputInt.Length == 0)
            {
                IsValid = false;
                return 0x00;
            }
            try
            {
                // Surrounding whitespace is trimmed before both the minus check and the parse.
                inputInt = inputInt.Trim();
                // A minus sign selects the signed sbyte parse. Convert accepts a minus sign only
                // in base 10, so negative text in base 2, 8 or 16 throws and ends in the catch.
                if (inputInt.Contains("-"))
                {
                    // sbyte covers -128..127; the cast to byte keeps the bit pattern, so -128
                    // becomes 0x80.
                    sbyte temp = Convert.ToSByte(inputInt, Base);
                    result = (byte)temp;
                }
                else
                {
                    // Non-negative text must fit 0..255.
                    result = Convert.ToByte(inputInt, Base);
                }
                IsValid = true;
                return result;
            }
            catch
            {

                // Any parse or range failure collapses to 0 with IsValid false.
                IsValid = false;
                return 0x00;
            }
        }

        /// <summary>
        /// Parses input in Base as a signed 32-bit value and writes its four hex bytes into
        /// array[index_ptr..index_ptr+3], low byte first. A null or short array is left unchanged,
        /// but a parse failure throws.
        /// </summary>
        public static void INT32_to_bytesString(string input, ref string[] array, int index_ptr, int Base)
        {
            if (array == null) return;
            if (array.Length < index_ptr + 4) return;
            string[] result = Int32_to_bytesString(input, Base);
            result[0] = result[0].PadLeft(2, '0');
            result[1] = result[1].PadLeft(2, '0');
            result[2] = result[2].PadLeft(2, '0');
            result[3] = result[3].PadLeft(2, '0');
            array[index_ptr] = result[0];
            array[index_ptr + 1] = result[1];
            array[index_ptr + 2] = result[2];
            array[index_ptr + 3] = result[3];
        }

        /// <summary>
        /// Unsigned 32-bit version of INT32_to_bytesString, with the same layout and guards.
        /// </summary>
        public static void UINT32_to_bytesString(string input, ref string[] array, int index_ptr, int Base)
        {
            if (array == null) return;
            if (array.Length < index_ptr + 4) return;
            string[] result = UInt32_to_bytesString(input, Base);
            result[0] = result[0].PadLeft(2, '0');
            result[1] = result[1].PadLeft(2, '0');
            result[2] = result[2].PadLeft(2, '0');
            result[3] = result[3].PadLeft(2, '0');
            array[index_ptr] = result[0];
            array[index_ptr + 1] = result[1];
            array[index_ptr + 2] = result[2];
            array[index_ptr + 3] = result[3];
        }

        /// <summary>
        /// Formats a byte in base 16 (uppercase, no padding), 10, 2 or 8. The value 10 gives "A",
        /// "10", "1010" and "12". An unsupported base shows a MessageBox and returns "00". Callers
        /// needing fixed width use the numCharsInString overload.
        /// </summary>
        public static string byte_to_string(byte byte_, int base_)
        {
            string result;
            try
            {
                // No leading zeros are added in any base, so the string length varies with the
                // value.
                if (base_ == 16)
                    result = byte_.ToString("X");
                else if (base_ == 10)
                    result = byte_.ToString();
                else if (base_ == 2)
                    result = Convert.ToString(byte_, 2);
                else if (base_ == 8)
                    result = Convert.ToString(byte_, 8);
                else
                {
                    // "00" is the fallback result for an invalid base.
                    result = "00";
                    MessageBox.Show("ERROR in: byte_to_string().  Invalid base_.  Valid BASE values are: 2,8,10,16.");
                }
            }
            catch
            {
                result = "00";
                MessageBox.Show("ERROR in: byte_to_string().  Unable to convert '" + byte_.ToString() + "' into valid numerical string.");
            }
            return result;
        }

        /// <summary>
        /// Applies the single-byte formatter to each element; the result has the same length and
        /// order as the input.
        /// </summary>
        public static string[] byte_to_string(byte[] byte_, int base_)
        {
            string[] result = new string[byte_.Length];
            for (int i = 0; i < byte_.Length; i++)
                result[i] = byte_to_string(byte_[i], base_);
            return result;
        }

        /// <summary>
        /// Left-pads the formatted byte with '0' to numCharsInString characters. Base 2 with width
        /// 8 turns 10 into "00001010", which the bit-level float decoder below relies on.
        /// </summary>
        public static string byte_to_string(byte byte_, int base_, int numCharsInString)
        {
            string result = byte_to_string(byte_, base_);
            result = result.PadLeft(numCharsInString, '0');
            return result;
        }

        /// <summary>
        /// Array version of the padded formatter, one string per byte.
        /// </summary>
        public static string[] byte_to_string(byte[] byte_, int base_, int numCharsInString)
        {
            string[] result = new string[byte_.Length];
            for (int i = 0; i < byte_.Length; i++)
                result[i] = byte_to_string(byte_[i], base_, numCharsInString);
            return result;
        }

        /// <summary>
        /// Parses each string in base_ into a byte. Entries that fail or fall outside 0..255 become
        /// 0, and the output keeps the input length.
        /// </summary>
        public static byte[] string_to_byte(string[] string_, int base_)
        {
            byte[] result = new byte[string_.Length];
            for (int i = 0; i < string_.Length; i++)
                result[i] = string_to_byte(string_[i], base_);
            return result;
        }

        /// <summary>
        /// Checks a packet by XOR-ing every entry except the last and comparing the result with the
        /// hex value in entry 63. For example, a packet whose only non-zero leading entries are
        /// "01", "02" and "04" needs "07" in entry 63. A match increases confidence in the data but
        /// cannot prove it correct.
        /// </summary>
        public static bool USB_checkCRC(string[] buffer64)
        {
            // The comparison is performed between the last byte and the XOR of the other bytes. 
            // If they don’t match the data sent is incorrect. 
            // If they match, there is no guarantee that the data is 100% valid but at least you have increased the probability. 

            bool IsValid = true;
            // Entries are parsed to ints first; the IsValid flag from string_to_int is not
            // consulted, so an unparsable entry counts as 0 in the XOR.
            int[] buffer_64 = new int[buffer64.Length];
            int index_ptr = 0;
            for (index_ptr = 0; index_ptr < buffer64.Length; index_ptr++)
            {
                buffer_64[index_ptr] = string_to_int(ref IsValid, buffer64[index_ptr], 16);
            }
            int CRC = 0;

            // The loop stops one short of the end so the stored checksum is not folded into its
            // own calculation.
            for (index_ptr = 0; index_ptr < buffer_64.Length - 1; index_ptr++)
            {
                CRC = CRC ^ buffer_64[index_ptr];
            }


            // The comparison reads index 63 directly, which matches the last entry of a 64-entry
            // packet.
            if (CRC == Convert.ToInt32(buffer64[63], 16))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Computes the checksum that USB_checkCRC expects: the XOR of all entries but the last,
        /// returned as uppercase hex padded to two characters. The caller stores it in the final
        /// entry, so any later change to another entry needs the checksum recomputed.
        /// </summary>
        public static string USB_CalculateCRC(string[] buffer64)
        {
            // The checksum is the XOR of all bytes except the last one. 

            bool IsValid = true;
            int[] buffer_64 = new int[buffer64.Length];
            int index_ptr = 0;
            for (index_ptr = 0; index_ptr < buffer64.Length; index_ptr++)
            {
                buffer_64[index_ptr] = string_to_int(ref IsValid, buffer64[index_ptr], 16);
            }
            int CRC = 0;

            for (index_ptr = 0; index_ptr < buffer_64.Length - 1; index_ptr++)
            {
                CRC = CRC ^ buffer_64[index_ptr];
            }

            // With byte-sized entries the XOR stays within 0..255, so padding to two characters
            // gives exactly two hex digits.
            string result = CRC.ToString("X").PadLeft(2, '0');
            return result;
        }

        /// <summary>
        /// Returns entry 62 of the packet and leaves IsValid true only when that entry is exactly
        /// "00". For example, "00" gives IsValid true, while "0" or "05" gives false, because the
        /// comparison is on text, not on value.
        /// </summary>
        public static string USB_CheckForError(ref bool IsValid, string[] buffer64)
        {
            if (buffer64 == null)
                IsValid = false;
            if (buffer64.Length != 64)
                IsValid = false;
            // The final IsValid value is decided by this comparison.
            if (buffer64[62] != "00")
                IsValid = false;
            else
                IsValid = true;
            return buffer64[62];
        }

        /// <summary>
        /// Returns subStringLength characters starting at zeroBasedPosition, or "" when the range
        /// runs past the end of input. For example, ("ABCDE", 1, 3) gives "BCD" and ("ABCDE", 3, 3)
        /// gives "".
        /// </summary>
        public static string getSubString_fromString(string input, int zeroBasedPosition, int subStringLength)
        {
            // The check covers the end of the range; Substring still throws for a negative
            // position or length.
            if (input.Length < zeroBasedPosition + subStringLength)
                return "";
            string result = input.Substring(zeroBasedPosition, subStringLength);
            return result;
        }

        /// <summary>
        /// Counts how often the delimiter character appears, scanning the whole string with LINQ.
        /// </summary>
        public static int countCharsContainedInString(string input, char delimiter)
        {
            int result;
            result = input.Count(c => c == delimiter);
            return result;
        }

        /// <summary>
        /// Returns the selected text of a ComboBox, or its typed Text when nothing is selected. The
        /// control kind is recognised from its ToString text, which for a Windows Forms ComboBox
        /// begins with its full type name. For a null object, a ListBox or anything else the result
        /// is "".
        /// </summary>
        public static string getSelectedItemFromControlCollection(object collectionObject)
        {
            if (collectionObject == null)
                return "";
            // Detection goes by text rather than by type, so any object whose ToString contains
            // ".ComboBox" takes the ComboBox branch and must then survive the cast.
            string collectionType = collectionObject.ToString();
            if (collectionType.Contains(".ComboBox"))
            {
                ComboBox cb = new ComboBox();
                cb = (ComboBox)collectionObject;
                int selectedIndex = cb.SelectedIndex;
                // SelectedIndex -1 means no item is selected, so the text typed into the edit box
                // is used instead.
                if (selectedIndex == -1)
                {   string text = cb.Text; 
                    return text;
                }
                else
                    return cb.Items[selectedIndex].ToString();
            }
            else if (collectionType.Contains(".ListBox"))
            {
                ListBox lb = new ListBox();
            }
            return "";
        }

        /// <summary>
        /// Adds each new item through addItemToControlCollection, which skips duplicates. Repeated
        /// entries inside newItems are also added only once, because each check sees the items
        /// added before it. A null collection or a null array does nothing.
        /// </summary>
        public static void addItemsToControlCollection(object collectionObject, string[] newItems)
        {
            if (collectionObject == null)
                return;
            if (newItems == null)
                return;
            for (int i = 0; i < newItems.Length; i++)
                addItemToControlCollection(collectionObject, newItems[i]);
        }

        /// <summary>
        /// Makes Item the selected entry of a ComboBox, adding it first if no existing item's text
        /// equals it. For example, with items {"A", "B"}, selecting "C" appends it at index 2 and
        /// selects it, while selecting "B" selects index 1. ListBox objects and null arguments are
        /// ignored.
        /// </summary>
        public static void setItemToBeSelectedInControlCollection(object collectionObject, string Item)
        {
            if (collectionObject == null)
                return;
            if (Item == null)
                return;
            // As in the getter, the control kind is recognised from the object's ToString text.
            string collectionType = collectionObject.ToString();

            if (collectionType.Contains(".ComboBox"))
            {
                ComboBox cb = new ComboBox();
                cb = (ComboBox)collectionObject;
                // Item texts are copied so that the match below compares strings rather than the
                // item objects.
                string[] oldItems = new string[cb.Items.Count];

                for (int i = 0; i < cb.Items.Count; i++)
                    oldItems[i] = cb.Items[i].ToString();

                // Count + 1 serves as a "not found" marker, since no real index can reach it.
                int currentItemIndex = cb.Items.Count + 1;
                for (int i = 0; i < cb.Items.Count; i++)
                {
                    if (oldItems[i] == Item)
                        currentItemIndex = i;
                }
                // Adding only when absent keeps the list free of duplicates.
                if (currentItemIndex == cb.Items.Count + 1)
                    cb.Items.Add(Item);

                // The texts are read again after the possible Add, so the search below can find
                // the newly appended item.
                string[] newItems = new string[cb.Items.Count];
                for (int i = 0; i < newItems.Length; i++)
                    newItems[i] = cb.Items[i].ToString();

                // The search keeps the last match, so if duplicates already exist the highest
                // index is selected.
                currentItemIndex = cb.Items.Count + 1;
                for (int i = 0; i < cb.Items.Count; i++)
                {
                    if (newItems[i] == Item)
                        currentItemIndex = i;
                }
                // Setting SelectedIndex, SelectedItem and Text in turn leaves the selection and
                // the displayed text consistent; each assignment can raise the ComboBox's change
                // events.
                cb.SelectedIndex = currentItemIndex;
                cb.SelectedItem = Item;
                cb.Text = Item;
            }
            else if (collectionType.Contains(".ListBox"))
            {
                ListBox lb = new ListBox();
            }
        }

        /// <summary>
        /// Appends newItem to a ComboBox only when no current item's text equals it, so the list
        /// stays unique by text. ListBox objects, null collections and null items are ignored.
        /// </summary>
        public static void addItemToControlCollection(object collectionObject, string newItem)
        {
            if (collectionObject == null)
                return;
            if (newItem == null)
                return;
            string collectionType = collectionObject.ToString();

            if (collectionType.Contains(".ComboBox"))
            {
                ComboBox cb = new ComboBox();
                cb = (ComboBox)collectionObject;
                string[] currentItems = new string[cb.Items.Count];

                for (int i = 0; i < cb.Items.Count; i++)
                    currentItems[i] = cb.Items[i].ToString();

                // Count + 1 is the "not found" marker; any match replaces it with a real index.
                int currentItemIndex = cb.Items.Count + 1;
                for (int i = 0; i < cb.Items.Count; i++)
                {
                    if (currentItems[i] == newItem)
                        currentItemIndex = i;
                }

                // The item is added only when the marker was never replaced.
                if (currentItemIndex == cb.Items.Count + 1)
                    cb.Items.Add(newItem);
            }
            else if (collectionType.Contains(".ListBox"))
            {
                ListBox lb = new ListBox();
            }
        }

        /// <summary>
        /// Returns the Name of the control that raised an event; a sender that is not a Control
        /// throws InvalidCastException.
        /// </summary>
        public static string getControlArgName(object sender)
        {
            Control controlSender = (Control)sender;
            string ControlArgName = controlSender.Name;
            return ControlArgName;
        }

        /// <summary>
        /// Returns the value of an event's sender as text. A NumericUpDown value goes through byte,
        /// a TrackBar value is written as an integer, a ComboBox selection is parsed as double and
        /// reformatted, and a CheckBox gives "true" or "false". Any other control type returns "".
        /// </summary>
        public static string getControlArgValue(object sender)
        {
            Control controlSender = (Control)sender;
            string ControlArgValue = "";
            int parsedValue = 0;
            string retVal_string = "";
            if (controlSender.GetType() == typeof(System.Windows.Forms.NumericUpDown))
            {
                // The decimal Value is narrowed to byte before it becomes text; the explicit
                // conversion throws OverflowException for values outside 0..255 and drops any
                // fraction.
                parsedValue = (byte)((System.Windows.Forms.NumericUpDown)sender).Value;
                ControlArgValue = parsedValue.ToString();
            }
            else if (controlSender.GetType() == typeof(System.Windows.Forms.TrackBar))
            {
                parsedValue = ((System.Windows.Forms.TrackBar)sender).Value;
                ControlArgValue = parsedValue.ToString();
            }
            else if (controlSender.GetType() == typeof(System.Windows.Forms.ComboBox))
            {
                retVal_string = ((System.Windows.Forms.ComboBox)sender).SelectedItem.ToString();
                // Parsing and reformatting normalises numeric text, so "2.50" becomes "2.5".
                // Non-numeric items throw here, and so does a missing selection, when ToString is
                // called on a null SelectedItem.
                ControlArgValue = Convert.ToDouble(retVal_string).ToString();
            }
            else if (controlSender.GetType() == typeof(System.Windows.Forms.CheckBox))
            {
                bool state = ((System.Windows.Forms.CheckBox)sender).Checked;
                if (state == true)
                    ControlArgValue = "true";
                else
                    ControlArgValue = "false";
            }
            // Radio buttons, text boxes and other controls reach this line with "".
            return ControlArgValue;
        }

        /// <summary>
        /// Returns the Text property of the sender, which must be a Control.
        /// </summary>
        public static string getControlArgText(object sender)
        {
            Control controlSender = (Control)sender;
            string ControlArgValue = controlSender.Text;
            return ControlArgValue;
        }


        /// <summary>
        /// Asks the user where to save a CSV file, suggesting filename + ".csv", and creates or
        /// empties the chosen file. filename is updated to the chosen path. If the dialog is
        /// cancelled, filename keeps the suggested name with ".csv" and the method still returns
        /// true. It returns false only when the file cannot be opened.
        /// </summary>
        public static bool File_createFile_CSV(ref string filename)
        {
            bool IsValid = true;
            // Create a new CSV file if needed.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "CSV (comma delimited) (*.csv)|*.csv";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            // The suggested name always gets ".csv" appended, so passing "log" shows "log.csv".
            saveFileDialog1.FileName = filename + ".csv";
            filename = saveFileDialog1.FileName;
            // ShowDialog blocks until the user confirms or cancels.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Stream sw;
                    // SaveFileDialog.OpenFile creates the file or truncates an existing one.
                    // Opening and closing it at once leaves an empty file ready for
                    // File_writeAppend.
                    if ((sw = saveFileDialog1.OpenFile()) != null)
                    {
                        StreamWriter sr = new StreamWriter(sw);
                        sr.Close();
                        sw.Close();
                        IsValid = true;
                    }
                }
                catch
                {
                    MessageBox.Show("File is in use by another process. Close the file and retry.");
                    IsValid = false;
                }
            }
            // After an OK, FileName holds the full path the user picked; after a cancel it still
            // holds the suggested name.
            filename = saveFileDialog1.FileName;
            return IsValid;
        }

        /// <summary>
        /// Writes each element of input as one line, using the element's ToString, to filename. The
        /// file is created if it does not exist and appended to otherwise. It returns false, with a
        /// MessageBox, for a null list, an empty name or an I/O failure such as another process
        /// holding the file.
        /// </summary>
        public static bool File_writeAppend(string filename, ArrayList input)
        {
            bool IsValid = true;

            if (input == null)
            {
                MessageBox.Show("Array list is null.");
                IsValid = false;
                return IsValid;
            }
            if (filename == "")
            {
                MessageBox.Show("Invalid File name.");
                IsValid = false;
                return IsValid;
            }
            // Only this existence check decides between the create branch and the append branch.
            if (!File.Exists(filename))
            {
                // Create a file to write to.
                try
                {
                    // File.Create returns an open stream, which must be closed before StreamWriter
                    // can open the same path.
                    File.Create(filename).Close();
                    StreamWriter sw = new StreamWriter(filename);
                    for (int i = 0; i < input.Count; i++)
                        sw.WriteLine(input[i]);
                    sw.Close();
                    IsValid = true;
                }
                catch
                {

                    MessageBox.Show("File is in use by another process. Close the file and retry.");
                    IsValid = false;
                }
            }
            else if (File.Exists(filename))
            {
                // Open the file to append to.  
                try
                {
                    // The true argument opens the writer in append mode, so existing lines are
                    // kept.
                    TextWriter tw = new StreamWriter(filename, true);
                    for (int i = 0; i < input.Count; i++)
                        tw.WriteLine(input[i]);
                    tw.Close();
                    IsValid = true;
                }
                catch
                {
                    MessageBox.Show("File is in use by another process. Close the file and retry.");
                    IsValid = false;
                }
            }
            return IsValid;
        }

        /// <summary>
        /// Decodes IEEE single or double bytes into a double. Arrays of length 4 or 8 are decoded
        /// at once by BitConverter, so the hand-written decoder below is reached only for other
        /// lengths. That decoder splits a bit string into sign, 8-bit exponent and 23-bit mantissa,
        /// using either the byte order given ("IEEE 754-binary32") or the reversed order
        /// ("MIROCHIP-C18" or "C18"). Any other format string shows a MessageBox and returns 0.
        /// </summary>
        static private double XXcalculateFloatFromBytes(byte[] input, string format)
        {
            // BitConverter uses the machine's byte order for both early-return cases.
            if (input.Length == 4)
            {
                float floatValue = BitConverter.ToSingle(input, 0);
                return floatValue;
            }
            else if (input.Length == 8)
            {
                double doubleValue = BitConverter.ToDouble(input, 0);
                return doubleValue;
            }
            // Each byte becomes an 8-character binary string, so the concatenation has exactly 8
            // bits per byte, high bit first.
            string[] input_string = new string[input.Length];
            for (int i = 0; i < input.Length; i++)
            {
                input_string[i] = byte_to_string(input[i], 2, 8);
            }

            // [a=sign][m=mantissa][e=exponent] M X 2^a (2^ M - 1) 2^(e-2^Q-1)

            string eField = ""; // Exponent field.  e is exponent in binary, as unsigned integer.
            string mField = ""; // Mantissa field.  m is mantissa in binary fraction (0 to 2)
            string aField = "";
            double exponent = 0;
            double mantissa = 0;
            string concat = "";

            // Load the exponent part (signed) and mantissa part (unsigned) from the input argument.

            int Q = 0; // number of bits used in the exponent value.
            // Q value for bfloat16 = 8
            // Q value for binary16 = 5
            // Q value for single precision = 8
            // Q value for double precision = 11
            // Q value for quadruple precision = 15
            if (input.Length == 2) // "standard" = "bfloat16" or "binary16":
                Q = 5;
            else if (input.Length == 4)
                Q = 8;
            else if (input.Length == 8)
                Q = 11;
            else if (input.Length == 16)
                Q = 15;
            else
            {
                MessageBox.Show("ERROR in calculateFloatFrombytes().  Number floating point type is not valid or not supported.");
                return 0;
            }

            // The bias is 2^(Q-1) - 1; Q = 8 gives 127 and Q = 11 gives 1023.
            double bias = 0; // calculate bias 
            bias = Math.Pow(2, Q - 1) - 1;


            double pEO = 0;
            double signPn = 0;
            string temp = "";
            // Format names are compared exactly, including case and spacing.
            if (format == "IEEE 754-binary32")
            {
                // Bytes are concatenated in array order, so input[0] supplies the sign bit and the
                // top of the exponent.
                for (int i = 0; i < input_string.Length; i++)
                    concat += input_string[i];
                // The layout is 1 sign bit, then 8 exponent bits at offset 1, then 23 mantissa
                // bits at offset 9, which needs at least 32 bits of input.
                aField = concat.Substring(0, 1);
                eField = concat.Substring(1, 8);
                mField = concat.Substring(9, 23);

                if (aField == "1")
                    signPn = -1; // positive/negative sign value
                else
                    signPn = 1;

                pEO = 0; // power of Exponent value
                temp = "";
                // Mantissa bit i (counting from 1) adds 2^-i, so the bits "1000…" give 0.5 and
                // "1100…" give 0.75.
                for (int i = 1; i < mField.Length + 1; i++)
                {
                    temp = mField.Substring(i - 1, 1);
                    pEO = string_to_double(temp, 2);
                    mantissa += pEO * Math.Pow(2, -i);
                }
                // The exponent field is read as an unsigned binary integer, 0..255.
                exponent = string_to_double(eField, 2);

                // A non-zero exponent adds the implicit leading 1. With exponent 0 the value stays
                // a subnormal fraction, and all-zero fields decode to 0.
                if (exponent > 0)  // Add one if exponent is not zero.
                    mantissa += 1;
            }
            else if ((format == "MIROCHIP-C18") | (format == "C18"))
            {
                // Reverse the contents of the input_string array and save to another array.
                string[] input_string_rev = new string[input_string.Length];
                // The C18 variant reverses the byte order first, so the last byte of input
                // supplies the sign bit; after that it decodes exactly like the binary32 branch.
                int i = 0;
                int j = input_string.Length - 1;
                // The do/while copies input_string into input_string_rev back to front, one byte
                // string per step.
                do
                {
                    input_string_rev[j--] = input_string[i++];
                } while (i < input_string.Length);
                for (i = 0; i < input_string.Length; i++)
                    input_string[i] = input_string_rev[i];

                // The reversed byte strings are concatenated, so the sign, exponent and mantissa
                // offsets below are the same as in the binary32 branch.
                for (int p = 0; p < input_string.Length; p++)
                    concat += input_string[p];
                aField = concat.Substring(0, 1);
                eField = concat.Substring(1, 8);
                mField = concat.Substring(9, 23);

                if (aField == "1")
                    signPn = -1; // positive/negative sign value
                else
                    signPn = 1;

                pEO = 0; // power of Exponent value
                temp = "";
                for (int p = 1; p < mField.Length + 1; p++)
                {
                    temp = mField.Substring(p - 1, 1);
                    pEO = string_to_double(temp, 2);
                    mantissa += pEO * Math.Pow(2, -p);
                }
                exponent = string_to_double(eField, 2);

                if (exponent > 0)  // Add one if exponent is not zero.
                    mantissa += 1;
            }
            else
            {
                MessageBox.Show("ERROR in calculateFloatFrombytes().  Invalid argument- standard.");
                return 0;
            }

            // value = sign × mantissa × 2^(exponent − bias). With sign 0, exponent field 128 and
            // mantissa bits "1000…", the mantissa is 1.5, so the value is 1.5 × 2^(128 − 127) =
            // 3.0.
            double realValue = 0;
            // Bias comes from Q, which is set by the array length, not by the format branch taken.
            realValue = (signPn * mantissa * Math.Pow(2, exponent - bias));
            // Zero is returned early so the rounding below never runs on it.
            if (realValue == 0)
                return realValue;

            double result = realValue;

            // Counts the digits left of the decimal point by raising place through 1, 10, 100 and
            // so on until it exceeds the value, for at most 10 steps. 123.456789 gives 3 digits.
            // Negative values and values below 1 give 0.
            int digitsLeftOfDecimal = 0;
            double place = 1.0;
            // The loop ends once place reaches 2^31, so values of 10^10 or more stop counting at
            // 10.
            do
            {
                if (realValue >= place)
                {
                    place = place * 10;
                    digitsLeftOfDecimal++;
                }
                else
                {
                    break;
                }
            } while (place < Math.Pow(2, 31));
            // The value is rounded to about 7 significant digits, roughly the precision of a
            // float: 123.456789 keeps 4 decimals and becomes 123.4568, and 0.123456789 keeps 7 and
            // becomes 0.1234568.
            int digitsRightOfDecimal = 7 - digitsLeftOfDecimal;
            // With 8 or more digits left of the decimal point the count goes negative and the
            // value is returned unrounded.
            if (digitsRightOfDecimal >= 0)
                realValue = Math.Round(realValue, digitsRightOfDecimal);
            return realValue;
        }

        /// <summary>
        /// Narrows input to float and returns its 4 IEEE bytes in machine byte order. For example,
        /// 1.0 gives {0x00, 0x00, 0x80, 0x3F} on little-endian hardware. The result does not depend
        /// on format.
        /// </summary>
        public static byte[] XXcalculatebytesFromFloat(double input, string format)
        {
            // Narrowing to float keeps about 7 significant digits, and values beyond float range
            // become infinity.
            float testFloat = (float)input;
            byte[] bytes1;
            byte[] bytes2;
            bytes1 = BitConverter.GetBytes((double)input);
            bytes2 = BitConverter.GetBytes(testFloat);
            // bytes2 holds the float bytes, so the returned array always has 4 entries.
            return bytes2;
        }
    }
}
