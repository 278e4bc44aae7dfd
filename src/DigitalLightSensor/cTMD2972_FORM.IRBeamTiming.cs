/*
 * Part of the sensor form that turns the IR beam timing registers into readable times and moves a
 * hex RAM dump between a rich text box and the device. Each get_*Double method reads a register
 * from the device through mTMD2972_sensor and the HAL using Chip.mDevice, and the derived times
 * build on each other: bit time, quiet time, RAM time, symbol, symbol loop, packet and packet
 * loop. The calc_* methods pass those times through addUnits to make label text, and
 * updateTimingLabels fills both tabs' labels. No value is cached, so every label refresh reads the
 * registers again from the device.
 */
#define kConsole_is_active
#define kFake_numbers
#define kWriteDataLogXML

using System;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cTMD2972_FORM : Form, IChildClosing
    {


        private static int OFFSET_ARRAY_LENGTH = 8;

        public struct sSwitchStates
        {
            public bool push_started;
            public int active_switch;
            public long push_start_time;
            public long held_start_time;
        }




        /// <summary>
        /// Converts an ISQZT setting between its register code ("INT_b10", decimal 0..7) and its
        /// length in bit times ("BIT-TIMES"). Code n ≥ 1 maps to 2^(n+1)+1, so 3 gives "17" and 7
        /// gives "257", while 0 maps to "0". This matches the 1 + 2·2^n factor in
        /// get_ISQZT_timeDouble. "us" is accepted as a type name on either side but always returns
        /// false. outputValue is written only on success.
        /// </summary>
        private bool convert_ISQZT_values(string inputType, string outputType, ref string inputValue, ref string outputValue)
        {
            int ISQZT_bits = 0;
            if (inputType == "BIT-TIMES")
            {
                // Only the exact strings listed are accepted; "17.0" or " 17" fall through to
                // false.
                if (inputValue == "257")
                    ISQZT_bits = 7;
                else if (inputValue == "129")
                    ISQZT_bits = 6;
                else if (inputValue == "65")
                    ISQZT_bits = 5;
                else if (inputValue == "33")
                    ISQZT_bits = 4;
                else if (inputValue == "17")
                    ISQZT_bits = 3;
                else if (inputValue == "9")
                    ISQZT_bits = 2;
                else if (inputValue == "5")
                    ISQZT_bits = 1;
                else if (inputValue == "0")
                    ISQZT_bits = 0;
                else
                {
                    return false;
                }
            }
            else if (inputType == "us")
            {
                return false;
            }
            else if (inputType == "INT_b10")
            {
                bool parse_ok = true;
                // ctools.string_to_int reports failure through parse_ok; the result is only used
                // when parse_ok stays true.
                ISQZT_bits = ctools.string_to_int(ref parse_ok, inputValue, 10);
                if (!parse_ok)
                    return false;
            }
            else return false;

            //---------------------
            if (outputType == "BIT-TIMES")
            {
                // An integer code outside 0..7 cannot be shown in bit times, so it returns false
                // and outputValue keeps its old value.
                if (ISQZT_bits == 7)
                    outputValue = "257";
                else if (ISQZT_bits == 6)
                    outputValue = "129";
                else if (ISQZT_bits == 5)
                    outputValue = "65";
                else if (ISQZT_bits == 4)
                    outputValue = "33";
                else if (ISQZT_bits == 3)
                    outputValue = "17";
                else if (ISQZT_bits == 2)
                    outputValue = "9";
                else if (ISQZT_bits == 1)
                    outputValue = "5";
                else if (ISQZT_bits == 0)
                    outputValue = "0";
                else
                {
                    return false;
                }
            }
            else if (outputType == "us")
            {
                return false;
            }
            else if (outputType == "INT_b10")
            {
                outputValue = Convert.ToString(ISQZT_bits);
            }
            else return false;
            return true;
        }

        /// <summary>
        /// Reads a hex dump laid out as "address: hh hh ..." with 16 bytes per line and returns it
        /// as a 128-byte array. The last entry of rtb.Lines is never parsed. Each line must hold
        /// exactly 32 hex digits once spaces are removed.
        /// </summary>
        private byte[] getRAMfromMultilineRichTextBox(RichTextBox rtb)
        {
            try
            {
                // With 8 dump lines plus a trailing line, num_lines_of_ram is 8, and 8 × 16 fills
                // the 128 bytes exactly. Fewer lines leave the remaining bytes at zero.
                int num_lines_of_ram = rtb.Lines.Length - 1;
                string[] linesOfRAM_string = new string[num_lines_of_ram];
                for (int i = 0; i < num_lines_of_ram; i++)
                {
                    // startOfRamIndex points just past the last colon, and the Substring starts
                    // one character later so the space after the colon is dropped too. For "00: 1A
                    // 2B" this leaves "1A 2B".
                    int startOfRamIndex = rtb.Lines[i].LastIndexOf(":") + 1;
                    linesOfRAM_string[i] = rtb.Lines[i].Substring(startOfRamIndex + 1, rtb.Lines[i].Length - startOfRamIndex - 1);  //Get rid of the address and the space after it.
                    linesOfRAM_string[i] = linesOfRAM_string[i].Replace(" ", "");                                                   //Get rid of all the spaces.
                }
                // Cuts each 32-digit line into 16 two-digit pairs. ii is the character offset
                // within the current line and jj is the line index.
                string[] parsed_strings = new string[16 * num_lines_of_ram];
                int jj = 0;
                int ii = 0;
                for (int i = 0; i < parsed_strings.Length; i++)
                {
                    if (ii < 32)
                    {
                        parsed_strings[i] = linesOfRAM_string[jj].Substring(ii, 2);
                        ii += 2;
                    }
                    // After the 16th pair, ii reaches 32, so it wraps to 0 and moves on to the
                    // next line.
                    if (ii % 32 == 0)
                    {
                        ii = 0;
                        jj++;
                    }
                }
                // The size is fixed at 128 whatever the line count. More than 8 lines overrun it
                // and end up in the catch below.
                byte[] ram_as_bytes = new byte[128];
                for (int i = 0; i < parsed_strings.Length; i++)
                    ram_as_bytes[i] = ctools.string_to_byte(parsed_strings[i], 16);
                return ram_as_bytes;
            }
            catch
            {
                // Any exception in parsing, such as a short line, a bad index or a rejected hex
                // pair, shows this message. The method then returns null, so callers must check
                // for null before using the bytes.
                MessageBox.Show("Textbox is not formated correctly.");
                return null;
            }
        }

        /// <summary>
        /// Parses the dump the same way as getRAMfromMultilineRichTextBox, but here nothing is
        /// caught. A malformed box throws to the caller, and the device is not written.
        /// </summary>
        private void writeRAMfromMultilineRichTextbox(RichTextBox rtb)
        {
            int num_lines_of_ram = rtb.Lines.Length - 1;
            string[] linesOfRAM_string = new string[num_lines_of_ram];
            for (int i = 0; i < num_lines_of_ram; i++)
            {
                int startOfRamIndex = rtb.Lines[i].LastIndexOf(":") + 1;
                linesOfRAM_string[i] = rtb.Lines[i].Substring(startOfRamIndex + 1, rtb.Lines[i].Length - startOfRamIndex - 1);  //Get rid of the address and the space after it.
                linesOfRAM_string[i] = linesOfRAM_string[i].Replace(" ", "");                                                   //Get rid of all the spaces.
            }
            string[] parsed_strings = new string[16 * num_lines_of_ram];
            int jj = 0;
            int ii = 0;
            for (int i = 0; i < parsed_strings.Length; i++)
            {
                if (ii < 32)
                {
                    parsed_strings[i] = linesOfRAM_string[jj].Substring(ii, 2);
                    ii += 2;
                }
                if (ii % 32 == 0)
                {
                    ii = 0;
                    jj++;
                }
            }
            byte[] ram_as_bytes = new byte[128];
            for (int i = 0; i < parsed_strings.Length; i++)
                ram_as_bytes[i] = ctools.string_to_byte(parsed_strings[i], 16);
            // The whole 128-byte buffer is sent in one HAL call, including any zero bytes left
            // over when there are fewer than 8 lines.
            mTMD2972_sensor.HAL_Dev_Set_RAM(ref Chip.mDevice, ram_as_bytes);
        }

        /// <summary>
        /// Treats value as micro-units and scales it. Above 1,000,000 it is divided by 1e6 with the
        /// bare unit, above 1000 by 1000 with "m", and otherwise it keeps "u". Values exactly at a
        /// threshold stay in the smaller unit. For example, 2700 becomes "2.7 ms" and 1000 becomes
        /// "1000.00 us".
        /// </summary>
        private string addUnits(double value, int numDecimals, string unit)
        {
            //Pick engineering units and scale value
            if (value > 1000000)
            {
                value = value / 1000000;
                unit = " " + unit;
            }
            else if (value > 1000)
            {
                value = value / 1000;
                unit = " m" + unit;
            }
            else
            {
                unit = " u" + unit;
            }

            //Make nice formatting
            string valueStr = "";
            // For numDecimals 2, nullFormat is "00" and the format string is "0.00".
            string nullFormat = "";
            nullFormat = valueStr.PadRight(numDecimals, '0');
            valueStr = "0." + valueStr.PadRight(numDecimals, '0');
            valueStr = value.ToString(valueStr);
            // For 0 this gives "0.00", then "0.", then ".", which the next two steps rebuild as
            // "0." and then "0.00". For 0.27 it gives "0.27", then ".27", which becomes "0.27"
            // again.
            valueStr = valueStr.TrimEnd('0');       //Remove redundant 0s at the ends
            valueStr = valueStr.TrimStart('0');     //Remove redundant 0s at the front
            if (valueStr.IndexOf('.') == 0)
            {
                valueStr = "0" + valueStr;          //Reinsert zeroth
            }
            // A whole number such as 5 ends as "5." after trimming, so the zeros are added back to
            // give "5.00".
            if (valueStr.EndsWith("."))
                valueStr += nullFormat;       //Always have at least numDecimals decimal places

            //Add units
            valueStr += unit;
            return valueStr;
        }

        private double get_IBT_timeDouble()
        {
            byte IBT_val = mTMD2972_sensor.HAL_Dev_Get_IBT(ref Chip.mDevice);
            int IBT_valInt = Convert.ToInt32(IBT_val);
            double IBT_val_double = Convert.ToDouble(IBT_valInt);
            // The bit time is 0.27 × (code + 1) in the micro-units addUnits expects. For example,
            // code 9 gives 2.7.
            IBT_val_double = 0.27 * (IBT_val_double + 1);
            return IBT_val_double;
        }

        private double get_ISQZT_timeDouble()
        {
            byte ISQZT_val = mTMD2972_sensor.HAL_Dev_Get_ISQZT(ref Chip.mDevice);
            int ISQZT_valInt = Convert.ToInt32(ISQZT_val);
            double ISQZT_val_double = Convert.ToDouble(ISQZT_valInt);
            // A zero code means no quiet time. It returns before IBT is read, so 0 here is not 1 +
            // 2·2^0 bit times.
            if (ISQZT_val == 0)
                return 0;
            double IBT_val_double_forISQZT = get_IBT_timeDouble();
            // The quiet time is (1 + 2^(n+1)) bit times. For example, n = 3 with a bit time of 2.7
            // gives 17 × 2.7 = 45.9.
            ISQZT_val_double = 1 + (2 * Math.Pow(2, ISQZT_val_double));
            ISQZT_val_double = ISQZT_val_double * IBT_val_double_forISQZT;
            return ISQZT_val_double;
        }

        private double get_ISOFF_timeDouble()
        {
            byte ISOFF_val = mTMD2972_sensor.HAL_Dev_Get_ISOFF(ref Chip.mDevice);
            int ISOFF_valInt = Convert.ToInt32(ISOFF_val);
            double ISOFF_val_double = Convert.ToDouble(ISOFF_valInt);
            double IBT_val_double_forISOFF = get_IBT_timeDouble();
            // The symbol off time is (2n + 1) bit times, so n = 0 still lasts one bit time.
            ISOFF_val_double = IBT_val_double_forISOFF * ((2 * ISOFF_val_double) + 1);
            return ISOFF_val_double;
        }

        private double get_IPOFF_timeDouble()
        {
            byte IPOFF_val = mTMD2972_sensor.HAL_Dev_Get_IPOFF(ref Chip.mDevice);
            int IPOFF_valInt = Convert.ToInt32(IPOFF_val);
            double IPOFF_val_double = Convert.ToDouble(IPOFF_valInt);
            double IBT_val_double_forIPOFF = get_IBT_timeDouble();
            // The packet off time is (4n + 1) bit times. For example, n = 2 with a bit time of 2.7
            // gives 9 × 2.7 = 24.3.
            IPOFF_val_double = IBT_val_double_forIPOFF * ((4 * IPOFF_val_double) + 1);
            return IPOFF_val_double;
        }

        /// <summary>
        /// ISLEN comes from the caller, not the device, so a slider value can be previewed before
        /// it is written.
        /// </summary>
        private double get_RAM_timeDouble(byte ISLEN_b)
        {
            int ISLEN_i = Convert.ToInt32(ISLEN_b);
            double ISLEN_d = Convert.ToDouble(ISLEN_i);
            double IBT_val_double_forRAM = get_IBT_timeDouble();
            // The RAM time is 4 × (ISLEN + 1) bit times. For example, ISLEN 15 with a bit time of
            // 2.7 gives 64 × 2.7 = 172.8.
            ISLEN_d = IBT_val_double_forRAM * (ISLEN_d + 1) * 4;
            return ISLEN_d;
        }

        private double get_ISLEN_valueDouble(Boolean useHALnotGUI)
        {
            byte ISLEN_byte = 0;
            if (useHALnotGUI)
                ISLEN_byte = mTMD2972_sensor.HAL_Dev_Get_ISLEN(ref Chip.mDevice);
            else
                ISLEN_byte = Convert.ToByte(trbr_ControlTab_ISLEN.Value);
            int ISLEN_int = Convert.ToInt32(ISLEN_byte);
            double ISLEN_double = Convert.ToDouble(ISLEN_int);
            return ISLEN_double;
        }

        private double get_symboltimeDouble(byte ISLEN_b)
        {
            double ISQZT_val_double_forSymbol = get_ISQZT_timeDouble();
            double ISLEN_val_double_forSymbol = get_RAM_timeDouble(ISLEN_b);
            // A symbol is the RAM time with a quiet period on each side. That is why the left and
            // right quiet labels show the same value.
            double Symboltime_val_double = (2 * ISQZT_val_double_forSymbol) + ISLEN_val_double_forSymbol;
            return Symboltime_val_double;
        }

        private double get_symbolLooptimeDouble(byte ISLEN_b)
        {
            double ISNL_double_forSymbolLoopTime = get_ISNLDouble();
            // The register holds the repeat count minus one, so 0 means a single symbol pass.
            ISNL_double_forSymbolLoopTime += 1;
            double ISOFF_double_forSymbolLoopTime = get_ISOFF_timeDouble();
            double Symboltime_val_double_forSymbolLoopTime = get_symboltimeDouble(ISLEN_b);
            // Each repeat covers the symbol plus its ISOFF gap. For example, ISNL 1 with ISOFF 2.7
            // and symbol 264.6 gives 2 × 267.3 = 534.6.
            double SymbolLoopTime_val_double = ISNL_double_forSymbolLoopTime * (ISOFF_double_forSymbolLoopTime + Symboltime_val_double_forSymbolLoopTime);
            return SymbolLoopTime_val_double;
        }

        private double get_packettimeDouble(byte ISLEN_b)
        {
            double SymbolLoopTime_val_double = get_symbolLooptimeDouble(ISLEN_b);
            double IPOFF_double_forPacketTime = get_IPOFF_timeDouble();
            // A packet is one full symbol loop followed by one packet off time.
            double Packettime_val_double = SymbolLoopTime_val_double + IPOFF_double_forPacketTime;
            return Packettime_val_double;
        }

        /// <summary>
        /// The result is (IPNL + 1) × (symbol loop + packet off). IPOFF is read here, but the
        /// product does not use it.
        /// </summary>
        private double get_PacketLooptimeDouble(byte ISLEN_b)
        {
            double IPNL_double_forPacketLoopTime = get_IPNLDouble();
            IPNL_double_forPacketLoopTime += 1;
            double IPOFF_double_forPacketLoopTime = get_IPOFF_timeDouble();
            double Packettime_val_double_forPacketLoopTime = get_packettimeDouble(ISLEN_b);
            // The packet off time is already counted once per packet inside get_packettimeDouble.
            // The register holds the repeat count minus one, as with ISNL.
            double PacketLoopTime_val_double = IPNL_double_forPacketLoopTime * Packettime_val_double_forPacketLoopTime;
            return PacketLoopTime_val_double;
        }

        private double get_ISNLDouble()
        {
            byte ISNL_val = mTMD2972_sensor.HAL_Dev_Get_ISNL(ref Chip.mDevice);
            int ISNL_valInt = Convert.ToInt32(ISNL_val);
            double ISNL_val_double = Convert.ToDouble(ISNL_valInt);
            return ISNL_val_double;
        }

        private double get_IPNLDouble()
        {
            byte IPNL_val = mTMD2972_sensor.HAL_Dev_Get_IPNL(ref Chip.mDevice);
            int IPNL_valInt = Convert.ToInt32(IPNL_val);
            double IPNL_val_double = Convert.ToDouble(IPNL_valInt);
            return IPNL_val_double;
        }

        private int get_ISLEN_valueINT()
        {
            byte ISLEN_val = mTMD2972_sensor.HAL_Dev_Get_ISLEN(ref Chip.mDevice);
            int ISLEN_valInt = Convert.ToInt32(ISLEN_val);
            return ISLEN_valInt;
        }

        private string calc_IBTtime_String()
        {
            double IBTtime_d = get_IBT_timeDouble();
            string IBTshow_str = addUnits(IBTtime_d, 2, "s");
            return IBTshow_str;
        }

        private string calc_ISQZTtime_String()
        {
            double ISQZTtime_d = get_ISQZT_timeDouble();
            string ISQZTshow_String = addUnits(ISQZTtime_d, 2, "s");
            return ISQZTshow_String;
        }

        private string calc_ISLENvalue_String()
        {
            int ISLENval_int = get_ISLEN_valueINT();
            string ISLENval_String = ISLENval_int.ToString();
            // The " d" suffix marks the count as a plain decimal value. For example, 15 becomes
            // "15 d".
            ISLENval_String += " d";
            return ISLENval_String;
        }

        private string calc_RAMtime_String(byte ISLEN_b)
        {
            double ISLENval_d = get_RAM_timeDouble(ISLEN_b);
            string ISLEN_Timeshow_str = addUnits(ISLENval_d, 2, "s");
            return ISLEN_Timeshow_str;
        }

        private string calc_IPOFFtime_String()
        {
            double IPOFF_val_double = get_IPOFF_timeDouble();
            string IPOFFshow_str = addUnits(IPOFF_val_double, 2, "s");
            return IPOFFshow_str;
        }

        private string calc_ISOFFtime_String()
        {
            double ISOFF_val_double = get_ISOFF_timeDouble();
            string ISOFFshow_str = addUnits(ISOFF_val_double, 2, "s");
            return ISOFFshow_str;
        }

        private string calc_ISymboltime(byte ISLEN_b)
        {
            double Symboltime_val_double = get_symboltimeDouble(ISLEN_b);
            string ISymboltimeshow_str = addUnits(Symboltime_val_double, 2, "s");
            return ISymboltimeshow_str;
        }

        private string calc_ISymbolLooptime(byte ISLEN_b)
        {
            double SymbolLoopTime_val_double = get_symbolLooptimeDouble(ISLEN_b);
            string ISymbolLoopshow_str = addUnits(SymbolLoopTime_val_double, 2, "s");
            return ISymbolLoopshow_str;
        }

        private string calc_IPacketLooptime(byte ISLEN_b)
        {
            double PacketLoopTime_val_double = get_PacketLooptimeDouble(ISLEN_b);
            string IPacketLoopshow_str = addUnits(PacketLoopTime_val_double, 2, "s");
            return IPacketLoopshow_str;
        }

        /// <summary>
        /// When getISLENFromHAL is true, the ISLEN argument is replaced by the device's register
        /// value. Otherwise the caller's value is used in every ISLEN-based time.
        /// </summary>
        private void updateTimingLabels(Boolean getISLENFromHAL, byte ISLEN_b)
        {
            if (getISLENFromHAL)
                ISLEN_b = (byte)get_ISLEN_valueINT();
            //Do all the useful labels.
            l_ControlTab_IBTvalShow.Text = trbr_ControlTab_IBT.Value.ToString();
            // These raw labels show the slider positions, while the time labels below come from
            // device registers. The two agree only after the slider values have been written to
            // the device.
            l_ControlTab_ISQZTvalShow.Text = trbr_ControlTab_ISQZT.Value.ToString();
            l_ControlTab_ISNLvalShow.Text = trbr_ControlTab_ISNL.Value.ToString();
            l_ControlTab_IPNLvalShow.Text = trbr_ControlTab_IPNL.Value.ToString();
            l_ControlTab_ISOFFvalShow.Text = trbr_ControlTab_ISOFF.Value.ToString();
            l_ControlTab_IPOFFvalShow.Text = trbr_ControlTab_IPOFF.Value.ToString();
            l_ControlTab_ISLENvalShow.Text = ISLEN_b.ToString();

            // Every calc_* call here reads its registers from the device again. IBT alone is read
            // many times in one refresh.
            l_ControlTab_IBTshow.Text = calc_IBTtime_String();
            l_ControlTab_ISQZTshow.Text = calc_ISQZTtime_String();
            // The ISNL and IPNL rows show loop times rather than the raw counts, because the
            // counts are already shown in the valShow labels above.
            l_ControlTab_ISNLshow.Text = calc_ISymbolLooptime(ISLEN_b);
            l_ControlTab_IPNLshow.Text = calc_IPacketLooptime(ISLEN_b);
            l_ControlTab_ISOFFshow.Text = calc_ISOFFtime_String();
            l_ControlTab_IPOFFshow.Text = calc_IPOFFtime_String();
            l_ControlTab_ISLENshow.Text = calc_RAMtime_String(ISLEN_b);

            // The output tab repeats the same computations, so each of these labels triggers a
            // separate set of device reads.
            l_outTab_irbeam_timing_packetLoop_ms_value.Text = calc_IPacketLooptime(ISLEN_b);
            l_outTab_irbeam_timing_symbolLoop_ms_value.Text = calc_ISymbolLooptime(ISLEN_b);
            l_outTab_irbeam_timing_symbolTime_ms_value.Text = calc_ISymboltime(ISLEN_b);
            l_outTab_irbeam_timing_tquietLeft_ms_value.Text = calc_ISQZTtime_String();
            l_outTab_irbeam_timing_ramTime_ms_value.Text = calc_RAMtime_String(ISLEN_b);
            l_outTab_irbeam_timing_tquietRight_ms_value.Text = calc_ISQZTtime_String();
            l_outTab_irbeam_timing_IBTtime_ms_value.Text = calc_IBTtime_String();
        }

        private enum scanner { ready, firstChar, wait, evaluate, wait_display, clear };

        /// <summary>
        /// Shows BUSY in red when isBusy is true, and IDLE in green otherwise.
        /// </summary>
        private void setIrbeamLables3(bool isBusy)
        {
            if (isBusy)
            {
                l_mobeamTab_busyIdle.Text = "BUSY";
                l_mobeamTab_busyIdle.ForeColor = Color.Red;
            }
            else
            {
                l_mobeamTab_busyIdle.Text = "IDLE";
                l_mobeamTab_busyIdle.ForeColor = Color.Green;
            }
        }

        private void timerMobeamScanner_Tick(object sender, EventArgs e)
        {
            // Turning the timer off and back on restarts its interval from zero. The tick does no
            // other work.
            timerMobeamScanner.Enabled = false;
            timerMobeamScanner.Enabled = true;
        }
    }
}
