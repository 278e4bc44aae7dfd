/*
 * Drives the IR-beam features of the sensor form. It copies device registers and RAM into the
 * IR-beam, barcode, pattern and validation tabs, writes register values by name, and builds
 * barcode register patterns from typed or random UPC-A, UPC-E or Code 39 codes. It also checks a
 * scanner's reply against the transmitted digits. Register writes go through setIRBeamRegister,
 * which converts text and dispatches to the sensor's HAL setters, while the UpdateInput methods
 * hold mLoadingData true while they copy device values into controls. Hop tables exist both as
 * byte grids and as comma-separated text, and calculateHopTableExecutionTime sums the seconds that
 * calculateBarcodeRunTime gives for each row. initializeIRBeamForProgramLoad must run before
 * displayBarcodeScannerResults relies on the scanner serial helper or the focus flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cTMD2972_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Builds a fixed hop table as a byte grid. Row 0 holds 11 and 8 followed by zeros and is
        /// skipped by calculateHopTableExecutionTime, which starts at row 1. Rows 1 to 11 hold the
        /// same eight values as the text rows in SetInitialHopTable, and only column 0 varies (0,
        /// 1, 2, 3, 7, 11, 15, 23, 31, 39, 47).
        /// </summary>
        private byte[,] GenerateExampleHopTablePlusLen()
        {
            // Variables
            byte[,] table = new byte[,] { {11,8,0,0,0,0,0,0},
                                        {0,255,92,1,46,1,4,24},
		                                {1,255,92,1,46,1,4,24},
		                                {2,255,92,1,46,1,4,24},
		                                {3,255,92,1,46,1,4,24},
                                        {7,255,92,1,46,1,4,24},
                                        {11,255,92,1,46,1,4,24},
                                        {15,255,92,1,46,1,4,24},
                                        {23,255,92,1,46,1,4,24},
                                        {31,255,92,1,46,1,4,24},
                                        {39,255,92,1,46,1,4,24},
                                        {47,255,92,1,46,1,4,24} };
            // Return
            return table;
        }
        /// <summary>
        /// Fills ram through the byte[] overload of convertBarcodeTabTo_ISLEN_RAM, so the code
        /// comes from the mobeam tab controls and the caller's array may be replaced; the ISLEN it
        /// computes is dropped and only the success flag is returned.
        /// </summary>
        private bool generateExamplePatternRam(ref byte[] ram)
        {
            // Variables
            int ISLEN = 0;

            // Generate example pattern UPC-A
            bool success = convertBarcodeTabTo_ISLEN_RAM(ref ISLEN, ref ram);

            // Return
            return success;
        }
        /// <summary>
        /// Produces the same pattern as generateExamplePatternRam but shifted by four bytes, with
        /// byte 0 set to the pattern length and bytes 1 to 3 zeroed. The caller's ram must be at
        /// least four bytes longer than the converted pattern, since every byte of temp_ram is
        /// copied to index i + 4.
        /// </summary>
        private bool generateExamplePatternRamPlusLen(ref byte[] ram)
        {
            // Variables
            int ISLEN = 0;
            // The 128-byte buffer only seeds the conversion; convertBarcodeTabTo_ISLEN_RAM
            // replaces it, so the Length used below is that of the converted array.
            byte[] temp_ram = new byte[128];

            // Generate example pattern UPC-A
            bool success = convertBarcodeTabTo_ISLEN_RAM(ref ISLEN, ref temp_ram);
            // The length is cast to byte, so only patterns up to 255 bytes are stored exactly; a
            // 128-entry pattern stores 128 (0x80).
            ram[0] = (byte)temp_ram.Length;
            ram[1] = 0x00;
            ram[2] = 0x00;
            ram[3] = 0x00;
            for (int i = 0; i < temp_ram.Length; i++)
                ram[i + 4] = temp_ram[i];

            // Return
            return success;
        }
        private void Driver_solvilix_SetPatternRam(byte[] ram)
        {
        }
        /// <summary>
        /// Byte overload: asks convertBarcodeTabTo_ISLEN_RAM_APP for the pattern as hex strings,
        /// converts them with ctools.string_to_byte in base 16 and replaces the caller's array with
        /// the result. The string[] overload further down shares the name but reads the pattern tab
        /// instead; which one runs depends only on the type of the ram argument.
        /// </summary>
        private bool convertBarcodeTabTo_ISLEN_RAM(ref int ISLEN, ref byte[] ram)
        {
            // Variables
            string[] ram_string = new string[ram.Length];
            bool success = false;

            // Convert
            success = convertBarcodeTabTo_ISLEN_RAM_APP(ref ISLEN, ref ram_string);
            // Base 16 means each entry is read as hex text, so "1F" becomes 0x1F.
            ram = ctools.string_to_byte(ram_string, 16);

            // Return
            return success;
        }
        /// <summary>
        /// Builds a UPC-A register pattern from the mobeam tab. With the random checkbox set, it
        /// writes a fresh random code into txtBx_mobeam_barcode; otherwise it validates the typed
        /// code and shows a message box if it fails. It returns false only for that failed
        /// validation; the success flag filled in by the generator stays local.
        /// </summary>
        private bool convertBarcodeTabTo_ISLEN_RAM_APP(ref int ISLEN, ref string[] ram)
        {
            bool success = true;
            cBarcode barcode = new cBarcode();
            // reason receives the generator's explanation text through ref and is neither shown
            // nor returned.
            string reason = "";

            // Generate RAM with or without random string
            if (chckBx_mobeam_randomCode.Checked)
            {
                //UPC-A
                txtBx_mobeam_barcode.Text = barcode.generateRandomUPC_ABarcode();
                // ISLEN is derived from the code text itself, so it must be computed after the
                // random code has been written into the text box.
                ISLEN = barcode.getISLENfromCode_codeUPC_A(txtBx_mobeam_barcode.Text);
                // The generator arguments are the same as on the typed path below, so random and
                // typed codes produce patterns in the same form.
                ram = barcode.generate__Scorpion4_RegisterBitPattern_UPC_A_fromNumericalDigits(txtBx_mobeam_barcode.Text, false, true, true, ref success, ref reason);
            }
            else
            {
                // Validate code
                if (!barcode.testForValidUPC_ACode(txtBx_mobeam_barcode.Text))
                {
                    // Validation stops the method before ISLEN or ram is touched, leaving both as
                    // the caller passed them.
                    MessageBox.Show("Barcode is not Valid.  Please enter a valid code or enable random generation.");
                    return false;
                }

                // Generate
                ISLEN = barcode.getISLENfromCode_codeUPC_A(txtBx_mobeam_barcode.Text);
                ram = barcode.generate__Scorpion4_RegisterBitPattern_UPC_A_fromNumericalDigits(txtBx_mobeam_barcode.Text, false, true, true, ref success, ref reason);
            }
            // Return
            return true;
        }
        /// <summary>
        /// Reads the device RAM as hex strings and prints it as eight lines of sixteen bytes. Each
        /// line starts with its offset and is split into four-byte groups, e.g. "0x10: " followed
        /// by four groups of eight hex digits. The HAL result must hold at least 128 entries, or
        /// ram[i + j] runs past its end.
        /// </summary>
        private void ReadRamData(RichTextBox rtb)
        {
            // Variables
            string[] ram = mTMD2972_sensor.HAL_Dev_Get_RAM(ref Chip.mDevice);
            // Reused for every 16-byte row; each slot is overwritten before it is printed.
            byte[] btem = new byte[16];

            // Clear rich text box
            rtb.Clear();

            // Show ram
            string sTemp;
            for (int i = 0; i < 128; i = i + 16)
            {
                // Each string goes through a byte and back through X2, so entries print as two
                // uppercase hex digits whatever their original case or padding.
                for (int j = 0; j < 16; j++)
                    btem[j] = ctools.string_to_byte(ram[i + j], 16);
                // i steps 0, 16, … 112, so the line headers run from 0x00: to 0x70:.
                sTemp = "0x" + i.ToString("X2") + ":";
                for (int j = 0; j < 16; j++)
                {
                    // A space before bytes 0, 4, 8 and 12 splits the line into four groups of four
                    // bytes.
                    if (j % 4 == 0) sTemp += " ";
                    sTemp += btem[j].ToString("X2");
                }
                // i stays below 128 inside this loop, so every line, the last one included, ends
                // with a newline.
                if (i < 128) rtb.AppendText(sTemp + "\n");
                else rtb.AppendText(sTemp);
            }
            // Moving the caret to the start makes the box show offset 0x00 after the text is
            // appended.
            rtb.SelectionStart = 0;
            rtb.ScrollToCaret();
        }
        private void UpdateInputRegIRBeamTab()
        {
            // Setting a NumericUpDown Value outside its Minimum..Maximum throws
            // ArgumentOutOfRangeException, so each control below must span the full range its
            // register getter can return; mLoadingData stays true for the whole copy and is
            // lowered only at the end.
            mLoadingData = true;

            // Set irbeam register values
            nud_irbeam_config_A2.Value = (Decimal)mTMD2972_sensor.HAL_Dev_Get_ISNL(ref Chip.mDevice);
            nud_irbeam_config_A3.Value = (Decimal)mTMD2972_sensor.HAL_Dev_Get_ISOFF(ref Chip.mDevice);
            nud_irbeam_config_A4.Value = (Decimal)mTMD2972_sensor.HAL_Dev_Get_IPNL(ref Chip.mDevice);
            nud_irbeam_config_A5.Value = (Decimal)mTMD2972_sensor.HAL_Dev_Get_IPOFF(ref Chip.mDevice);
            nud_irbeam_config_A6.Value = (Decimal)mTMD2972_sensor.HAL_Dev_Get_IBT(ref Chip.mDevice);
            nud_irbeam_config_A7.Value = (Decimal)mTMD2972_sensor.HAL_Dev_Get_ISLEN(ref Chip.mDevice);

            // Set irbeam button state
            if (mTMD2972_sensor.HAL_Get_PBUSY(ref Chip.mDevice))
            {
                // While PBUSY reads set, this tab shows Beaming and an ABORT button, otherwise Not
                // Beaming and RUN; only this tab changes here, unlike setIrbeamLablesButtonText,
                // which updates all three.
                l_irbeam0_beamingShow.Text = "Beaming";
                b_irbeam_run.Text = "ABORT";
            }
            else
            {
                l_irbeam0_beamingShow.Text = "Not Beaming";
                b_irbeam_run.Text = "RUN";
            }

            // Set irbeam positive slew bit
            chkBx_irbeam_slew.Checked = mTMD2972_sensor.HAL_Get_SLEW(ref Chip.mDevice);

            // set irbeam ISQZL bit
            chkBx_irbeam_isqzl.Checked = mTMD2972_sensor.HAL_Get_ISQZL(ref Chip.mDevice);

            // Set irbeam ISQZT_logicVal
            int irbeam_isqzt = mTMD2972_sensor.HAL_Dev_Get_ISQZT_logicVal(ref Chip.mDevice);
            // Selects the combo entry whose text equals the decimal ISQZT logic value, e.g. 2
            // selects the item "2".
            ctools.setItemToBeSelectedInControlCollection(cmboBox_irbeam_isqzt, irbeam_isqzt.ToString());

            // Set irbeam LDR current and boost
            string LDR_current_string = mTMD2972_sensor.HAL_Dev_Get_LDR_Drive_mA(ref Chip.mDevice);
            // The LDR drive is matched as text, so the combo items must use the same formatting as
            // the string HAL_Dev_Get_LDR_Drive_mA returns.
            ctools.setItemToBeSelectedInControlCollection(cmb_irbeam_LDR, LDR_current_string);

            // Update labels
            updateTimingLabels(true, 0);
            mLoadingData = false;
        }
        private void UpdateInputRegRAMTab()
        {
            // Update
            mLoadingData = true;
            // Re-reads the device RAM into rtbRam in the line format produced by ReadRamData.
            ReadRamData(this.rtbRam);
            mLoadingData = false;
        }
        /// <summary>
        /// Does the same register copy as UpdateInputRegIRBeamTab, but into the barcode tab's track
        /// bars. ISQZT is read here through the raw getter instead of the logic-value getter, and
        /// the busy state is applied to all tabs through setIrbeamLablesButtonText.
        /// </summary>
        private void UpdateInputBarcodeTab()
        {
            // Variables
            mLoadingData = true;

            // Update 
            trbr_ControlTab_ISOFF.Value = (int)(mTMD2972_sensor.HAL_Dev_Get_ISOFF(ref Chip.mDevice));
            // TrackBar.Value rejects values outside Minimum..Maximum with an exception, so each
            // track bar's range must cover its register's full range.
            trbr_ControlTab_IPNL.Value = (int)(mTMD2972_sensor.HAL_Dev_Get_IPNL(ref Chip.mDevice));
            trbr_ControlTab_ISNL.Value = (int)(mTMD2972_sensor.HAL_Dev_Get_ISNL(ref Chip.mDevice));
            trbr_ControlTab_IPOFF.Value = (int)(mTMD2972_sensor.HAL_Dev_Get_IPOFF(ref Chip.mDevice));
            trbr_ControlTab_IBT.Value = (int)(mTMD2972_sensor.HAL_Dev_Get_IBT(ref Chip.mDevice));
            trbr_ControlTab_ISLEN.Value = (int)(mTMD2972_sensor.HAL_Dev_Get_ISLEN(ref Chip.mDevice));
            trbr_ControlTab_ISQZT.Value = (int)(mTMD2972_sensor.HAL_Dev_Get_ISQZT(ref Chip.mDevice));
            if (mTMD2972_sensor.HAL_Get_PBUSY(ref Chip.mDevice))
            {
                // Unlike the other tab updates, this call sets the labels and run buttons on all
                // three tabs from PBUSY.
                setIrbeamLablesButtonText(true);
            }
            else
            {
                setIrbeamLablesButtonText(false);
            }
            cbx_SettingsTab_ISQZL.Checked = mTMD2972_sensor.HAL_Get_ISQZL(ref Chip.mDevice);

            // Update LDR
            string LDR_current_string = mTMD2972_sensor.HAL_Dev_Get_LDR_Drive_mA(ref Chip.mDevice);
            ctools.setItemToBeSelectedInControlCollection(cmb_SettingsTab_LDR, LDR_current_string);

            // Update labels
            updateTimingLabels(true, 0);
            mLoadingData = false;
        }
        /// <summary>
        /// When the pattern digits box is empty, it fills in a fixed UPC-A code, selects UPC-A and
        /// runs the string[] convertBarcodeTabTo_ISLEN_RAM so the pattern register view is drawn.
        /// After that it copies PBUSY into the pattern tab's label and run button.
        /// </summary>
        private void UpdateInputPatternTab()
        {
            // Variables
            mLoadingData = true;

            // Update pattern tab
            if (txtBx_irbeamPatternDigits.Text.Trim() == "")
            {
                cBarcode barcode = new cBarcode();
                // The string[] type selects the pattern-tab overload of
                // convertBarcodeTabTo_ISLEN_RAM; ISLEN and ram are then discarded, and the visible
                // effect is the text box and register view that overload fills.
                string[] ram = new string[128];
                int ISLEN = 0;

                // UPC-A
                txtBx_irbeamPatternDigits.Text = "070972772304";
                // If the random-code checkbox is set, the conversion clears these digits and puts
                // in a random code of the selected type, which is UPC-A here.
                radioButton_irbeamTxUPCA.Checked = true;
                convertBarcodeTabTo_ISLEN_RAM(ref ISLEN, ref ram);
            }

            // Update run labels      
            if (mTMD2972_sensor.HAL_Get_PBUSY(ref Chip.mDevice))
            {
                l_irbeam1_beamingShow.Text = "Beaming";
                b_barcodeTab_runCode.Text = "ABORT";
            }
            else
            {
                l_irbeam1_beamingShow.Text = "Not Beaming";
                b_barcodeTab_runCode.Text = "RUN";
            }
            mLoadingData = false;
        }
        /// <summary>
        /// Only the LDR combo on the validation tab is refreshed, matched by text against the
        /// device's drive string; mLoadingData is not raised here.
        /// </summary>
        private void UpdateInputIrbeamValidateTab()
        {
            // Update LDR
            string LDR_current_string = mTMD2972_sensor.HAL_Dev_Get_LDR_Drive_mA(ref Chip.mDevice);
            ctools.setItemToBeSelectedInControlCollection(cmb_mobeam_LDR, LDR_current_string);
        }
        /// <summary>
        /// Copies one row of a hop table into a new array as long as the table's second dimension.
        /// A null or zero-length table yields an empty array, and an index beyond the last row
        /// throws IndexOutOfRangeException. With the example table, index 1 gives
        /// {0,255,92,1,46,1,4,24}.
        /// </summary>
        private byte[] getHopSettingsFromTable(byte index, byte[,] hopTable)
        {
            // Variables
            byte[] returnHopTable = new byte[0];

            // Check for a missing or empty table
            if (hopTable == null) return returnHopTable;
            else if (hopTable.Length == 0) return returnHopTable;
            else
            {
                // Variables
                int i;
                byte[] settings = new byte[hopTable.GetLength(1)];

                // Load settings from desried hop table row
                for (i = 0; i < settings.Length; i++)
                    settings[i] = hopTable[index, i];

                // Return
                return settings;
            }
        }
        /// <summary>
        /// Adds calculateBarcodeRunTime over rows 1 to the last, skipping row 0. A table with only
        /// row 0 returns 0.0, and a null table throws at GetLength. In the example table the rows
        /// differ only in column 0, so the total is 115806 × 2.7e-7 × 190 (the sum of IBT + 1),
        /// about 5.94 s.
        /// </summary>
        private double calculateHopTableExecutionTime(byte[,] table)
        {
            double hopTableTime = 0.0;
            // Placeholder only; each pass of the loop replaces it with the row returned by
            // getHopSettingsFromTable.
            byte[] settings = new byte[table.GetLength(1)];

            // Increment the type number to get all the rows and use settings to calculate the time
            for (int i = 1; i < table.GetLength(0); i++)
            {
                // The cast to byte limits the rows that can be read to indices 0 to 255.
                settings = getHopSettingsFromTable((byte)i, table);
                hopTableTime = hopTableTime + calculateBarcodeRunTime(settings);
            }

            // Return
            return hopTableTime;
        }
        /// <summary>
        /// Returns the seconds for one hop-table row, indexed in the column order of the
        /// SetInitialHopTable header (IBT, ISNL, ISOFF, IPNL, IPOFF, ISQZL, ISQZT, ISLEN); column 5
        /// is not used. Each count is taken as its register value plus one. For row
        /// {0,255,92,1,46,1,4,24}: tcyc is 2.7e-7, squelch is 2·16+1 = 33, offset is 4·25+33 = 133,
        /// and ((133+93)·256+47)·2·2.7e-7 ≈ 0.03127 s.
        /// </summary>
        private double calculateBarcodeRunTime(byte[] settings)
        {
            // Variables
            double totalTime = 0.0;

            // Confirm tcyc value (Csdk = 2.7 pf
            double tcyc = (settings[0] + 1) * 2.7e-7;               // 270 nS is clk_period

            // Calculate squelch delay       
            double squelchDelay = 2 * Math.Pow(2, settings[6]) + 1;
            // A zero ISQZT removes the squelch term entirely instead of giving the 3 cycles the
            // formula yields for 2^0.
            if (settings[6] == 0) squelchDelay = 0;

            // Calculate remaining components
            double toffsetAdjusted = 4 * (settings[7] + 1) + squelchDelay;
            double nbFinal = settings[1] + 1;
            double nbStart = settings[2] + 1;
            double nbOff = settings[3] + 1;
            double nbOn = settings[4] + 1;

            // Calculate total time
            totalTime = ((toffsetAdjusted + nbStart) * nbFinal + nbOn) * nbOff * tcyc;

            // Return
            return totalTime;
        }
        /// <summary>
        /// Handles a scanned barcode in one of two modes. With the USB serial radio set, it reads
        /// bytes from the scanner port, takes the first character as a type code and joins the rest
        /// as digits. Otherwise, in keyboard-wedge mode, it acts only while the result text box has
        /// focus and uses what was typed into it. In both modes it shows NEW BARCODE in light blue,
        /// turns the panels green with BARCODE MATCH! when the digits equal
        /// txtBx_irbeamPatternDigits, and then returns to grey WAITING.
        /// </summary>
        private void displayBarcodeScannerResults()
        {
            // Check for serial port vs keyboard wedge
            if (radioBn_irbeam_usbSerialPort.Checked)
            {
                // Check to see if we're already recieving data and waiting for data to settle to a stable reading
                if (IRBeam_LS2208RecieveInProgress) return;

                // Variables
                byte[] message = LS2208_CDC.readBytesFromSerialPort(10, 10);
                // A null or empty read leaves the display unchanged and the in-progress flag
                // clear.
                if (message == null) return;
                if (message.Length == 0) return;
                cBarcode barcode = new cBarcode();

                // Display
                string[] charMessage = LS2208_CDC.convertByteArrayToCharacterStringArray(message);
                // charMessage[0] is the type character passed to cBarcode; the digits start at
                // index 1, so a one-character message yields empty digits.
                string type = barcode.getbarcodeTypeFromRecievedData_LS2208(charMessage[0]);
                string digits = "";
                for (int i = 1; i < charMessage.Length; i++)
                    digits = digits + Convert.ToString(charMessage[i]);
                digits = digits ?? "";

                // Turns off the cross-thread call check; the control writes below already run on
                // the UI thread.
                Control.CheckForIllegalCrossThreadCalls = false;

                // Store last value
                if (txtBx_outTab_irbeam_scanner_barcodeResultValue == null) return;
                txtBx_outTab_irbeam_scanner_barcodeResultValue.Text = digits;
                // lastBarcodeRecieved keeps the scanned digits even when they do not match the
                // pattern.
                lastBarcodeRecieved = digits;
                l_outTab_irbeam_scanner_barcodeType.Text = type;
                l_outTab_irbeam_scannerSuccessFailure_value.Text = "       NEW BARCODE";
                panel_outTab_irbeam_scanner_scanSuccess.BackColor = System.Drawing.Color.LightBlue;
                panel_outTab_irbeam_timing_scanSuccess.BackColor = System.Drawing.Color.LightBlue;
                ctools.timeDelay(500, "ms");              // Use delay with low value to counter multiple readings
                // The flag is raised after the first delay and cleared at the end; while it is
                // set, the serial branch returns at once.
                IRBeam_LS2208RecieveInProgress = true;

                // Show success or failure
                if (digits == txtBx_irbeamPatternDigits.Text)
                {
                    // The match is an exact ordinal string comparison, so extra whitespace or a
                    // missing leading zero counts as a mismatch.
                    l_outTab_irbeam_scannerSuccessFailure_value.Text = "BARCODE MATCH!";
                    panel_outTab_irbeam_scanner_scanSuccess.BackColor = System.Drawing.Color.Green;
                    panel_outTab_irbeam_timing_scanSuccess.BackColor = System.Drawing.Color.Green;
                    ctools.timeDelay(1, "s");
                }

                // Reset waiting panel coloring
                l_outTab_irbeam_scannerSuccessFailure_value.Text = "WAITING";
                // The panels go back to grey whether or not the digits matched; a match only adds
                // the green one-second pause before this reset.
                panel_outTab_irbeam_scanner_scanSuccess.BackColor = System.Drawing.Color.Gray;
                panel_outTab_irbeam_timing_scanSuccess.BackColor = System.Drawing.Color.Gray;
                IRBeam_LS2208RecieveInProgress = false;
            }
            else
            {
                // Check is barcode textbox has focus
                if (barcodeTextboxHasFocus)
                {
                    // Variables
                    string digits = txtBx_outTab_irbeam_scanner_barcodeResultValue.Text;

                    // Check for empty return
                    if (txtBx_outTab_irbeam_scanner_barcodeResultValue.Text == "") return;

                    // Store last value
                    l_outTab_irbeam_scanner_barcodeType.Text = "";
                    // The wedge path has no type code, so the type label above is cleared instead
                    // of filled.
                    l_outTab_irbeam_scannerSuccessFailure_value.Text = "       NEW BARCODE";
                    panel_outTab_irbeam_scanner_scanSuccess.BackColor = System.Drawing.Color.LightBlue;
                    panel_outTab_irbeam_timing_scanSuccess.BackColor = System.Drawing.Color.LightBlue;
                    ctools.timeDelay(500, "ms");              // Use delay with low value to counter multiple readings
                    IRBeam_LS2208RecieveInProgress = true;

                    // Show success or failure
                    if (digits == txtBx_irbeamPatternDigits.Text)
                    {
                        l_outTab_irbeam_scannerSuccessFailure_value.Text = "BARCODE MATCH!";
                        panel_outTab_irbeam_scanner_scanSuccess.BackColor = System.Drawing.Color.Green;
                        panel_outTab_irbeam_timing_scanSuccess.BackColor = System.Drawing.Color.Green;
                        ctools.timeDelay(1, "s");
                    }

                    // Reset waiting panel coloring
                    l_outTab_irbeam_scannerSuccessFailure_value.Text = "WAITING";
                    panel_outTab_irbeam_scanner_scanSuccess.BackColor = System.Drawing.Color.Gray;
                    panel_outTab_irbeam_timing_scanSuccess.BackColor = System.Drawing.Color.Gray;
                    // Unlike the serial path, lastBarcodeRecieved is stored only after the display
                    // returns to WAITING, and a three-second delay follows before the flag is
                    // cleared.
                    lastBarcodeRecieved = txtBx_outTab_irbeam_scanner_barcodeResultValue.Text;
                    ctools.timeDelay(3, "s");
                    IRBeam_LS2208RecieveInProgress = false;
                }
            }
        }
        /// <summary>
        /// Returns true when the two characters are equal; any pair of characters can be compared,
        /// not only commas.
        /// </summary>
        private bool testForComma(char test, char character)
        {
            // Test
            if (test == character) return true;
            else return false;
        }
        /// <summary>
        /// Writes one comma-separated hop row to the device. The text is upper-cased and stripped
        /// of spaces, and any line containing HOP is ignored. Only the first field is sent, as IBT
        /// in decimal; the fixed values below are written for every row. Example: "07, 255,  92,
        /// ..." becomes "07,255,92,..." and sets IBT to 7.
        /// </summary>
        private void loadHopIntoDevice(string settings)
        {
            // Variables
            int index;
            settings = settings.ToUpper();

            // remove spaces
            settings = settings.Replace(" ", "");

            // Only use line if it is a true setting value
            if (settings.Contains("HOP")) return;

            // Parse string
            index = settings.IndexOf(',');
            // A row with no comma gives IndexOf -1, and Substring(0, -1) then throws
            // ArgumentOutOfRangeException.
            string temp = settings.Substring(0, index);
            string ibt = temp;
            settings = settings.Substring(index + 1, settings.Length - index - 1);

            // IBT
            for (int i = 0; i < 6; i++)
                index = settings.IndexOf(',');
            temp = settings.Substring(0, index);
            settings = settings.Substring(index + 1, settings.Length - index - 1);
            // IBT is written only after the parsing above, so a malformed row throws before any
            // register changes.
            setIRBeamRegister("IBT", ibt, 10);

            // Load defaults
            setIRBeamRegister("ISQZL", "true", 10);
            // These defaults match SetInitializeIrbeamRegistersForLS2208 apart from IBT and the
            // LDR current, so each loaded row leaves the device in that setup with only IBT taken
            // from the row.
            setIRBeamRegister("ISOFF", "75", 10);
            setIRBeamRegister("IPOFF", "0", 10);
            setIRBeamRegister("ISNL", "100", 10);
            setIRBeamRegister("IPNL", "0", 10);
            setIRBeamRegister("ISQZT", "2", 10);
            setIRBeamRegister("PBEN", "true", 10);
            setIRBeamRegister("PBIEN", "true", 10);
            setIRBeamRegister("SLEW", "false", 10);
        }
        /// <summary>
        /// Sets the three beaming labels and the three run buttons together: Not Beaming and RUN
        /// when isRunning is false, Beaming and ABORT when it is true.
        /// </summary>
        private void setIrbeamLablesButtonText(bool isRunning)
        {
            // Clean up after aborting transmit function
            if (!isRunning)
            {
                l_irbeam0_beamingShow.Text = "Not Beaming";
                l_irbeam1_beamingShow.Text = "Not Beaming";
                l_irbeam2_beamingShow.Text = "Not Beaming";
                b_SettingsTab_RUN.Text = "RUN";
                b_barcodeTab_runCode.Text = "RUN";
                b_irbeam_run.Text = "RUN";
            }
            else
            {
                l_irbeam0_beamingShow.Text = "Beaming";
                l_irbeam1_beamingShow.Text = "Beaming";
                l_irbeam2_beamingShow.Text = "Beaming";
                b_SettingsTab_RUN.Text = "ABORT";
                b_barcodeTab_runCode.Text = "ABORT";
                b_irbeam_run.Text = "ABORT";
            }
        }
        /// <summary>
        /// Writes the default hop table as text into rtb_mobeamTabSettings: a header naming the
        /// eight columns, followed by eleven rows with the same values as the byte grid from
        /// GenerateExampleHopTablePlusLen. Each row starts with IBT, the only field
        /// loadHopIntoDevice reads, which also removes the spaces before parsing.
        /// </summary>
        private void SetInitialHopTable()
        {
            // The array size must equal the header plus the eleven rows; a thirteenth assignment
            // would throw IndexOutOfRangeException.
            string[] strTable = new string[12];
            int stri = 0;

            strTable[stri++] = "IBT,ISNL,ISOFF,IPNL,IPOFF,ISQZL,ISQZT,ISLEN";
            strTable[stri++] = "00, 255,  92,   1,    46,   1,    4,   24";
            strTable[stri++] = "01, 255,  92,   1,    46,   1,    4,   24";
            strTable[stri++] = "02, 255,  92,   1,    46,   1,    4,   24";
            strTable[stri++] = "03, 255,  92,   1,    46,   1,    4,   24";
            strTable[stri++] = "07, 255,  92,   1,    46,   1,    4,   24";
            strTable[stri++] = "11, 255,  92,   1,    46,   1,    4,   24";
            strTable[stri++] = "15, 255,  92,   1,    46,   1,    4,   24";
            strTable[stri++] = "23, 255,  92,   1,    46,   1,    4,   24";
            strTable[stri++] = "31, 255,  92,   1,    46,   1,    4,   24";
            strTable[stri++] = "39, 255,  92,   1,    46,   1,    4,   24";
            strTable[stri++] = "47, 255,  92,   1,    46,   1,    4,   24";
            placeStringsIntoRichTextBox(rtb_mobeamTabSettings, strTable);
        }
        /// <summary>
        /// Sets the IR-beam registers to one fixed configuration, with every value given in
        /// decimal, then sets the LDR drive to 150 mA directly through the HAL. In the
        /// calculateLDR_BOOST_from_i_mA table, 150 mA corresponds to power 100 with boost 1.
        /// </summary>
        private void SetInitializeIrbeamRegistersForLS2208()
        {
            // Set Registers
            setIRBeamRegister("IBT", "12", 10);
            setIRBeamRegister("ISQZL", "true", 10);
            setIRBeamRegister("ISOFF", "75", 10);
            setIRBeamRegister("IPOFF", "0", 10);
            setIRBeamRegister("ISNL", "100", 10);
            setIRBeamRegister("IPNL", "0", 10);
            setIRBeamRegister("ISQZT", "2", 10);
            setIRBeamRegister("PBEN", "true", 10);
            setIRBeamRegister("PBIEN", "true", 10);
            setIRBeamRegister("SLEW", "false", 10);

            // Set LDR current
            mTMD2972_sensor.HAL_Dev_Set_LDR_Drive_mA(ref Chip.mDevice, 150);
        }
        /// <summary>
        /// Converts regValue in the given base with ctools.INT32_to_byte and passes it to the HAL
        /// setter whose register name appears in whichReg. Matching uses Contains on the
        /// upper-cased name, so "IBT", "ibt" and "A_IBT" all reach the IBT setter, and the first
        /// matching branch wins. An unknown name shows a message box, and a numeric value that
        /// fails conversion returns silently with nothing written.
        /// </summary>
        private void setIRBeamRegister(string whichReg, string regValue, int Base)
        {
            // Variables
            bool success = true;
            // Upper-casing first lets the boolean branches compare against TRUE and FALSE whatever
            // case the caller used.
            regValue = regValue.ToUpper();
            // TRUE and FALSE skip the conversion check because they are not numbers; any other
            // text must convert, or the method stops before any branch runs.
            whichReg = whichReg.ToUpper();

            // Convert
            byte lowByte = ctools.INT32_to_byte(ref success, regValue, Base);

            // Quick sanity check
            if ((regValue != "TRUE") && (regValue != "FALSE"))
                if (!success) return;

            // Set register values
            if (whichReg.Contains("IBT"))
            {
                mTMD2972_sensor.HAL_Dev_Set_IBT(ref Chip.mDevice, lowByte);
            }
            else if (whichReg.Contains("SOFF"))
            {
                mTMD2972_sensor.HAL_Dev_Set_ISOFF(ref Chip.mDevice, lowByte);
            }
            else if (whichReg.Contains("POFF"))
            {
                mTMD2972_sensor.HAL_Dev_Set_IPOFF(ref Chip.mDevice, lowByte);
            }
            else if (whichReg.Contains("SNL"))
            {
                mTMD2972_sensor.HAL_Dev_Set_ISNL(ref Chip.mDevice, lowByte);
            }
            else if (whichReg.Contains("PNL"))
            {
                mTMD2972_sensor.HAL_Dev_Set_IPNL(ref Chip.mDevice, lowByte);
            }
            else if (whichReg.Contains("SQZL"))
            {
                // The boolean branches strip every 0 and - and treat an empty or FALSE result as
                // false and anything else as true: "0", "-0" and "false" clear the bit, while "1",
                // "10" and "TRUE" set it.
                regValue = regValue.ToUpper();
                regValue = regValue.Replace("0", "");
                regValue = regValue.Replace("-", "");
                if (regValue == "" || regValue == "FALSE") mTMD2972_sensor.HAL_Set_ISQZL(ref Chip.mDevice, false);
                else mTMD2972_sensor.HAL_Set_ISQZL(ref Chip.mDevice, true);
            }
            else if (whichReg.Contains("SLEW"))
            {
                regValue = regValue.ToUpper();
                regValue = regValue.Replace("0", "");
                regValue = regValue.Replace("-", "");
                if (regValue == "" || regValue == "FALSE") mTMD2972_sensor.HAL_Set_SLEW(ref Chip.mDevice, false);
                else mTMD2972_sensor.HAL_Set_SLEW(ref Chip.mDevice, true);
            }
            else if (whichReg.Contains("PBEN"))
            {
                regValue = regValue.ToUpper();
                regValue = regValue.Replace("0", "");
                regValue = regValue.Replace("-", "");
                if (regValue == "" || regValue == "FALSE") mTMD2972_sensor.HAL_Set_PBEN(ref Chip.mDevice, false);
                else mTMD2972_sensor.HAL_Set_PBEN(ref Chip.mDevice, true);
            }
            else if (whichReg.Contains("PBIEN"))
            {
                regValue = regValue.ToUpper();
                regValue = regValue.Replace("0", "");
                regValue = regValue.Replace("-", "");
                if (regValue == "" || regValue == "FALSE") mTMD2972_sensor.HAL_Set_PBIEN(ref Chip.mDevice, false);
                else mTMD2972_sensor.HAL_Set_PBIEN(ref Chip.mDevice, true);
            }
            else if (whichReg.Contains("SQZT"))
            {
                // ISQZT is written through the logic-value setter, the counterpart of the getter
                // used by UpdateInputRegIRBeamTab.
                mTMD2972_sensor.HAL_Dev_Set_ISQZT_logicVal(ref Chip.mDevice, lowByte);
            }
            else if (whichReg.Contains("SLEN"))
            {
                mTMD2972_sensor.HAL_Dev_Set_ISLEN(ref Chip.mDevice, lowByte);
            }
            else if (whichReg.Contains("CAR") || whichReg.Contains("A1"))
            {
                // Names containing CAR or A1 write RTIME1, the value that
                // checkForProperValueInReg0xA1 requires to be non-zero.
                mTMD2972_sensor.HAL_Dev_Set_RTIME1(ref Chip.mDevice, lowByte);
            }
            else
            {
                MessageBox.Show("Error in: setIRBeamRegister().  Invalid register name.");
            }
        }
        /// <summary>
        /// When askToEnable is set, compares IBT with the SLEW bit. IBT 0 or 1 with SLEW clear
        /// offers to set it, and IBT above 1 with SLEW set offers to clear it. Only a Yes answer
        /// writes the bit and updates chkBx_irbeam_slew; matching states and a false askToEnable do
        /// nothing.
        /// </summary>
        private void CheckForProperSLEWBitSetting(bool askToEnable)
        {
            // Check that SLEW bit is set to 1 when ibt is set to 0 or 1
            if (askToEnable)
            {
                bool SLEW_state = mTMD2972_sensor.HAL_Get_SLEW(ref Chip.mDevice);
                byte IBT_val = mTMD2972_sensor.HAL_Dev_Get_IBT(ref Chip.mDevice);

                // Error checking
                string errorString;

                if ((IBT_val <= 1) && (!SLEW_state))
                {
                    errorString = "SLEW bit should be set for IBT values of 0 & 1. Would you like to set SLEW?";
                    if (MessageBox.Show(errorString, "SLEW Enable?",
                                 MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        mTMD2972_sensor.HAL_Set_SLEW(ref Chip.mDevice, true);
                        // The checkbox is changed under mLoadingData after the device write, so
                        // the control shows what the device now holds.
                        mLoadingData = true;
                        chkBx_irbeam_slew.Checked = true;
                        mLoadingData = false;
                    }
                }
                else if ((IBT_val > 1) && (SLEW_state))
                {
                    errorString = "SLEW bit should not be set for IBT values greater than 1. Would you like to clear SLEW bit?";
                    if (MessageBox.Show(errorString, "SLEW Enable?",
                                 MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        mTMD2972_sensor.HAL_Set_SLEW(ref Chip.mDevice, false);
                        mLoadingData = true;
                        chkBx_irbeam_slew.Checked = false;
                        mLoadingData = false;
                    }
                }
            }
        }
        /// <summary>
        /// Returns true when either bit 0x40 or bit 0x04 of the enable register is set, whatever
        /// the method name suggests: 0x44 and 0x04 give true, and 0x01 gives false.
        /// </summary>
        private bool checkForDisabledProx()
        {
            // Check to see if prox is enabled
            byte enableReg = mTMD2972_sensor.HAL_Dev_Get_Enable(ref Chip.mDevice);

            // Variables
            bool proxIntEnabled = false;
            bool proxEnabled = false;

            // Quick bit wise check of enable register bits
            if ((enableReg & 0x40) > 0) proxIntEnabled = true;
            if ((enableReg & 0x04) > 0) proxEnabled = true;

            // Process parameters
            if (proxIntEnabled || proxEnabled) return true;
            else return false;
        }
        private bool checkForProperValueInReg0xA1()
        {
            // Variables
            byte RTIME1 = mTMD2972_sensor.HAL_Dev_Get_RTIME1(ref Chip.mDevice);
            // Any non-zero RTIME1 passes; only 0 fails.
            if (RTIME1 > 0) return true;
            else return false;
        }
        /// <summary>
        /// Requires both PBEN set and a non-zero RTIME1. If either is missing, it shows a message
        /// box, unticks chRegPBEN under mLoadingData and returns false.
        /// </summary>
        private bool IsDevicePreconditionedToEnableIRBeam()
        {
            // Variables
            bool proxEnabled = mTMD2972_sensor.HAL_Get_PBEN(ref Chip.mDevice);
            bool correctValueInReg0xA1 = checkForProperValueInReg0xA1();
            if ((!proxEnabled) || (!correctValueInReg0xA1))
            {
                MessageBox.Show("The device is not in the correct operating mode to run IRBeam.");

                // Update checkbox
                mLoadingData = true;
                chRegPBEN.Checked = false;
                mLoadingData = false;
                return false;
            }
            return true;
        }
        /// <summary>
        /// These focus handlers keep barcodeTextboxHasFocus matched to the result text box; the
        /// keyboard-wedge branch of displayBarcodeScannerResults acts only while the flag is true.
        /// </summary>
        private void txtBx_outTab_irbeam_scanner_barcodeResultValue_GotFocus(object sender, System.EventArgs e)
        {
            barcodeTextboxHasFocus = true;
        }
        private void txtBx_outTab_irbeam_scanner_barcodeResultValue_LostFocus(object sender, System.EventArgs e)
        {
            barcodeTextboxHasFocus = false;
        }
        /// <summary>
        /// Creates the scanner serial helper, wires its DataReceived event and the result box's
        /// focus events, and sets the 20 ms mobeam timer interval. A second call would subscribe
        /// each handler again, so every event would then run it twice.
        /// </summary>
        private void initializeIRBeamForProgramLoad()
        {
            // LS2208 Class Initialization
            LS2208_CDC = new cUSB_CDC();

            // LS2208 Handler & enable board data recieved
            LS2208_CDC.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(LS2208_CDC_DataReceived);

            // Enable barcode text box GotFocus & LostFocus
            txtBx_outTab_irbeam_scanner_barcodeResultValue.GotFocus += new EventHandler(txtBx_outTab_irbeam_scanner_barcodeResultValue_GotFocus);
            txtBx_outTab_irbeam_scanner_barcodeResultValue.LostFocus += new EventHandler(txtBx_outTab_irbeam_scanner_barcodeResultValue_LostFocus);

            // Set IRBeam timer
            timer_mobeam.Interval = 20; // ms
        }
        /// <summary>
        /// Pattern-tab overload: builds register text for UPC-A, Code 39 or UPC-E from
        /// txtBx_irbeamPatternDigits and shows it in rtbIrbeamPattern. UPC-E is used when neither
        /// the UPC-A nor the Code 39 radio is checked. With random generation set, it first clears
        /// the digits box and the pattern view. For a typed code that fails validation it returns
        /// false, leaving ISLEN and ram unchanged; otherwise it returns the generator's success
        /// flag.
        /// </summary>
        private bool convertBarcodeTabTo_ISLEN_RAM(ref int ISLEN, ref string[] ram)
        {
            bool success = true;
            cBarcode barcode = new cBarcode();
            string reason = "";

            // Generate RAM with or without random string
            if (checkBox_irbeamTxRamdomCode.Checked)
            {
                // Clear out button
                txtBx_irbeamPatternDigits.Text = "";
                rtbIrbeamPattern.Clear();

                // Random, valid, UPC-A
                if (radioButton_irbeamTxUPCA.Checked)
                {
                    txtBx_irbeamPatternDigits.Text = barcode.generateRandomUPC_ABarcode();
                    // ISLEN is read back from the text box after the random code has been written
                    // there, so it describes the code that was just generated.
                    ISLEN = barcode.getISLENfromCode_codeUPC_A(txtBx_irbeamPatternDigits.Text);
                    ram = barcode.generate__Scorpion4_RegisterBitPattern_UPC_A_fromNumericalDigits(txtBx_irbeamPatternDigits.Text, false, true, true, ref success, ref reason);

                    // Show registers
                    placeRamDataIntoRichTextBox(rtbIrbeamPattern, ram);
                }
                else if (radioButton_irbeamTxCode39.Checked)
                {
                    // The random Code 39 length comes from nud_barcodeTab_code39Size, truncated to
                    // an int.
                    txtBx_irbeamPatternDigits.Text = barcode.generateRandomCODE_39Barcode((int)nud_barcodeTab_code39Size.Value);
                    ISLEN = barcode.getISLENfromCode_code39(txtBx_irbeamPatternDigits.Text);
                    ram = barcode.generate__Scorpion4_RegisterBitPattern_code39_forASCIICharacters(txtBx_irbeamPatternDigits.Text, false, true, true, ref success, ref reason);

                    // Show registers
                    placeRamDataIntoRichTextBox(rtbIrbeamPattern, ram);
                }
                else
                {
                    // Random, valid, UPC-E
                    txtBx_irbeamPatternDigits.Text = barcode.generateRandomUPC_EBarcode();
                    ISLEN = barcode.getISLENfromCode_codeUPC_E(txtBx_irbeamPatternDigits.Text);
                    ram = barcode.generate__Scorpion4_RegisterBitPattern_UPC_E_fromNumericalDigits(txtBx_irbeamPatternDigits.Text, false, true, true, ref success, ref reason);

                    // Show registers
                    placeRamDataIntoRichTextBox(rtbIrbeamPattern, ram);
                }
            }
            else
            {
                // UPC-A
                if (radioButton_irbeamTxUPCA.Checked)
                {
                    // Validate code
                    if (!barcode.testForValidUPC_ACode(txtBx_irbeamPatternDigits.Text))
                    {
                        MessageBox.Show("Barcode is not Valid.  Please enter a valid code or enable random generation.");
                        return false;
                    }

                    // Generate
                    ISLEN = barcode.getISLENfromCode_codeUPC_A(txtBx_irbeamPatternDigits.Text);
                    ram = barcode.generate__Scorpion4_RegisterBitPattern_UPC_A_fromNumericalDigits(txtBx_irbeamPatternDigits.Text, false, true, true, ref success, ref reason);

                    // Show registers
                    placeRamDataIntoRichTextBox(rtbIrbeamPattern, ram);
                }
                else if (radioButton_irbeamTxCode39.Checked)
                {
                    // Validate code
                    if (!barcode.testForValidCode_39String(txtBx_irbeamPatternDigits.Text))
                    {
                        MessageBox.Show("Barcode is not Valid.  Please enter a valid code or enable random generation.");
                        return false;
                    }

                    // Generate
                    ISLEN = barcode.getISLENfromCode_code39(txtBx_irbeamPatternDigits.Text);
                    ram = barcode.generate__Scorpion4_RegisterBitPattern_code39_forASCIICharacters(txtBx_irbeamPatternDigits.Text, false, true, true, ref success, ref reason);

                    // Show registers
                    placeRamDataIntoRichTextBox(rtbIrbeamPattern, ram);
                }
                else
                {
                    // UPC-E
                    // Validate code
                    if (!barcode.testForValidUPC_ECode(txtBx_irbeamPatternDigits.Text))
                    {
                        MessageBox.Show("Barcode is not Valid.  Please enter a valid code or enable random generation.");
                        return false;
                    }

                    // Generate
                    ISLEN = barcode.getISLENfromCode_codeUPC_E(txtBx_irbeamPatternDigits.Text);
                    ram = barcode.generate__Scorpion4_RegisterBitPattern_UPC_E_fromNumericalDigits(txtBx_irbeamPatternDigits.Text, false, true, true, ref success, ref reason);

                    // Show registers
                    placeRamDataIntoRichTextBox(rtbIrbeamPattern, ram);
                }
            }
            // Return
            return success;
        }
        /// <summary>
        /// Replaces the box's contents with one line per string, each followed by a newline.
        /// </summary>
        private void placeStringsIntoRichTextBox(RichTextBox rtb, string[] strings)
        {
            // Clear
            rtb.Clear();

            // Show ram
            for (int i = 0; i < strings.Length; i++)
            {
                // Inside the loop i never exceeds Length - 1, so the newline branch runs for every
                // string.
                if (i <= strings.Length - 1)
                    rtb.AppendText(strings[i] + "\n");
                else
                    rtb.AppendText(strings[i]);
            }
        }
        /// <summary>
        /// Shows register text as the same eight-line dump as ReadRamData, but without converting
        /// entries, so each one appears exactly as given. When fewer than 128 entries are supplied,
        /// the rest come from the device's current RAM and the supplied entries overwrite the
        /// start. More than 128 entries would run past the 128-slot array.
        /// </summary>
        private void placeRamDataIntoRichTextBox(RichTextBox rtb, string[] ramData)
        {
            // Variables
            string[] ram = new string[128];

            // Check to see if all 128 registers worth of data is being supplied
            if (ramData.Length < 128)
            {
                // Read current RAM
                string[] ram_temp = mTMD2972_sensor.HAL_Dev_Get_RAM(ref Chip.mDevice);
                // The device read must return at most 128 entries, the size of ram.
                for (int i = 0; i < ram_temp.Length; i++)
                    ram[i] = ram_temp[i];
            }

            // Overwrite desired values
            for (int i = 0; i < ramData.Length; i++)
                ram[i] = ramData[i];

            string[] btem = new string[16];

            // Clear rich text box
            rtb.Clear();

            // Show ram
            for (int i = 0; i < 128; i = i + 16)
            {
                for (int j = 0; j < 16; j++)
                    btem[j] = ram[i + j];
                string sTemp = "0x" + i.ToString("X2") + ":";
                for (int j = 0; j < 16; j++)
                {
                    if (j % 4 == 0) sTemp += " ";
                    // Entries are joined without separators inside a group, so each group reads as
                    // one run of text.
                    sTemp += btem[j];
                }
                if (i < 128) rtb.AppendText(sTemp + "\n");
                else rtb.AppendText(sTemp);
            }
            rtb.SelectionStart = 0;
            rtb.ScrollToCaret();
        }
        /// <summary>
        /// Asks the device to abort the pattern burst. Only when the HAL reports success are all
        /// run buttons reset, the mobeam timer stopped and beamInProgress cleared; a failed abort
        /// leaves the UI and flags as they were.
        /// </summary>
        private void abortIRBeamActiveTransmit()
        {
            // Try to abort transmit and turn off LED
            bool success = mTMD2972_sensor.HAL_Dev_Abort_PatternBurst(ref Chip.mDevice);
            if (success)
            {
                setIrbeamLablesButtonText(false);
                timer_mobeam.Enabled = false;
                beamInProgress = false;
            }
        }
        /// <summary>
        /// Closes any open scanner port, tracked by a non-empty Serial_Port_Opened, before opening
        /// COMx. On success the port name is stored; on failure Serial_Port_Opened becomes "", so
        /// the next call does not try to dispose the port again.
        /// </summary>
        private bool connectWithLS2208(string COMx)
        {
            // Close current connection
            if (Serial_Port_Opened != "")
                LS2208_CDC.DisposeSerialPort();

            // Try to Open Serial Port
            if (LS2208_CDC.openSerialPort(COMx))
            {
                // Store port connected to
                Serial_Port_Opened = COMx;
                return true;
            }
            else
            {
                Serial_Port_Opened = "";
                return false;
            }
        }
        /// <summary>
        /// Maps an LDR current in mA to a power and boost pair. For any current not listed it
        /// returns false and leaves both ref values untouched. The comparison is exact on double,
        /// so 12, 12.5 and 18.5 match but 18.4 or a computed 37.499 do not. For example, 75 gives
        /// power 50 with boost 1, and 200 gives power 100 with boost 2.
        /// </summary>
        private bool calculateLDR_BOOST_from_i_mA(ref byte power, ref byte boost, double i_LDR_mA)
        {
            // Variables
            bool success = true;

            // Calculate POWER & BOOST
            if ((i_LDR_mA == 12.5) || (i_LDR_mA == 12))
            {
                power = (byte)(12);
                boost = (byte)0;
            }
            else if (i_LDR_mA == 25)
            {
                power = (byte)(25);
                boost = (byte)0;
            }
            else if (i_LDR_mA == 50)
            {
                power = (byte)(50);
                boost = (byte)0;
            }
            else if (i_LDR_mA == 100)
            {
                power = (byte)(100);
                boost = (byte)0;
            }
            else if (i_LDR_mA == 18.5)
            {
                // With boost 1, powers 25, 50 and 100 give 37.5, 75 and 150, one and a half times
                // their boost-0 currents, and power 12 gives 18.5; 200 and 300 reuse power 100
                // with boost 2 and 3.
                power = (byte)(12);
                boost = (byte)1;
            }
            else if (i_LDR_mA == 37.5)
            {
                power = (byte)(25);
                boost = (byte)1;
            }
            else if (i_LDR_mA == 75)
            {
                power = (byte)(50);
                boost = (byte)1;
            }
            else if (i_LDR_mA == 150)
            {
                power = (byte)(100);
                boost = (byte)1;
            }
            else if (i_LDR_mA == 200)
            {
                power = (byte)(100);
                boost = (byte)2;
            }
            else if (i_LDR_mA == 300)
            {
                power = (byte)(100);
                boost = (byte)3;
            }
            else success = false;

            // Return
            return success;
        }
    }
}
