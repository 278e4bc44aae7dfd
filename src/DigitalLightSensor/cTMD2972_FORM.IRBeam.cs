/*
 * Drives the sensor's IR beam from this form: it builds a 128-entry RAM pattern and ISLEN from the
 * barcode and pattern tabs, or from the RAM box, writes them to the chip, and starts transmission
 * directly or through the Driver_solvilix hop-table calls. Run handlers follow one order: the
 * device precondition check, CheckForProperSLEWBitSetting(true), pattern conversion, then a PBUSY
 * test that chooses between start and abort. timer_mobeam_Tick ties it together. It polls PBUSY
 * through Do_mobeam while beamInProgress is set, runs the keyboard-scanner state machine held in
 * sm, and refreshes the validate-tab status. mLoadingData and IgnoreEvents are shared flags that
 * stop handlers from reacting to changes made by code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DigitalLightSensor;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;


namespace DigitalLightSensor
{
    public partial class cTMD2972_FORM : Form, IChildClosing
    {
        //*******************************************************/
        //    Program events
        //
        private void b_ram_writeRAMZero_Click(object sender, EventArgs e)
        {
            // The RAM box is refreshed by ReadRamData only after the zero pattern has been sent,
            // so the box reflects the device after the write.
            mTMD2972_sensor.HAL_Dev_Set_RAM128ToZero(ref Chip.mDevice);
            ReadRamData(rtbRam);
        }
        private void rtbIrbeamPattern_MouseCaptureChanged(object sender, EventArgs e)
        {
            // Runs when mouse capture ends on the pattern box, for example after a drag-select. It
            // turns the selected hex text into a suggested Code 39 length.
            string Character = rtbIrbeamPattern.SelectedText;
            Character = Character.Replace(" ", "");
            // The spaces are stripped before this test, so the row label is matched without its
            // space; the ISLEN length is taken from what remains after the row labels are
            // cleared.
            if (!Character.Contains("0x00:"))
                return;

            Character = Character.Replace(" ", "");
            Character = Character.Replace("\r", "");
            Character = Character.Replace("\n", "");
            Character = Character.Replace("0x00:", "");
            Character = Character.Replace("0x10:", "");
            Character = Character.Replace("0x20:", "");
            Character = Character.Replace("0x30:", "");
            Character = Character.Replace("0x40:", "");
            Character = Character.Replace("0x50:", "");
            Character = Character.Replace("0x60:", "");
            Character = Character.Replace("0x70:", "");
            // For a selection of "0x00: 1F 2E", the text left is "1F2E", with length 4, so ISLEN
            // becomes 3. The count is of characters, not bytes.
            int ISLEN = Character.Length;
            // A selection that held only row labels and whitespace leaves an empty string, and the
            // control is left untouched.
            if (Character.Length > 0)
                ISLEN--;
            else
                return;

            // The value is limited to the control's range so that a long selection cannot throw.
            decimal size = Math.Min((decimal)ISLEN, nud_barcodeTab_code39Size.Maximum);
            nud_barcodeTab_code39Size.Value = Math.Max(size, nud_barcodeTab_code39Size.Minimum);
        }


        private void cmboBox_outTab_scanTab_port_MouseEnter(object sender, EventArgs e)
        {
            // The list is rebuilt each time the pointer enters the box, so a port that appeared
            // after the form opened can be chosen without restarting.
            string[] ports = LS2208_CDC.findAllSerialPortsThatAreNotAlreadyInUse();
            ctools.addItemsToControlCollection(cmboBox_outTab_scanTab_port, ports);
        }
        private void cmboBox_outTab_scanTab_port_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag keeps a selection change caused while connecting from calling
            // connectWithLS2208 again.
            if (mLoadingData)
                return;

            mLoadingData = true;
            connectWithLS2208(cmboBox_outTab_scanTab_port.SelectedItem.ToString());
            mLoadingData = false;
        }
        private void LS2208_CDC_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // SerialPort raises DataReceived on a worker thread. The call is marshalled to the UI
            // thread with Invoke, which blocks until done, and the re-entered call then finds
            // InvokeRequired false and updates the controls.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { LS2208_CDC_DataReceived(sender, e); });
                return;
            }
            displayBarcodeScannerResults();
        }
        /// <summary>
        /// Starts a pattern-tab burst from the settings tab, or aborts one. The same button does
        /// both jobs, chosen by its argument text and the chip's PBUSY state.
        /// </summary>
        private void b_SettingsTab_RUN_Click(object sender, EventArgs e)
        {
            if (!IsDevicePreconditionedToEnableIRBeam())
                return;

            CheckForProperSLEWBitSetting(true);

            cBarcode dataClass = new cBarcode();

            // The pattern holds 128 entries, one per RAM byte, and convertBarcodeTabTo_ISLEN_RAM
            // fills both outputs.
            string[] RamData = new string[128];
            int ISLEN = 0;

            // A failed conversion returns before any timer is started or register written, so
            // nothing changes on the device.
            if (!convertBarcodeTabTo_ISLEN_RAM(ref ISLEN, ref RamData))
                return;

            // The timers and beamInProgress are set before the PBUSY test, so even the abort
            // branch leaves timer_mobeam polling. Do_mobeam clears the flag once PBUSY drops.
            timer_mobeam.Enabled = true;
            timerMobeamScanner.Enabled = true;
            beamInProgress = true;

            // When the control's argument text is "ABORT", or the chip already reports PBUSY, the
            // else branch stops transmission instead of writing a new pattern.
            string strArg = ctools.getControlArgText(sender);
            if (!mTMD2972_sensor.HAL_Get_PBUSY(ref Chip.mDevice) && strArg != "ABORT")
            {
                // The RAM pattern is written before ISLEN, so the length register is set after the
                // data it covers is in place.
                mTMD2972_sensor.HAL_Dev_Set_RAM(ref Chip.mDevice, RamData);
                mTMD2972_sensor.HAL_Dev_Set_ISLEN(ref Chip.mDevice, (byte)ISLEN);
                
                setIrbeamLablesButtonText(true);
                updateTimingLabels(false, (byte)ISLEN);

                // In keyboard mode the scanner types its result into whichever box has focus, so
                // the result box is focused before the burst is read.
                if (radioBn_irbeam_usb_keyboard.Checked)
                    txtBx_outTab_irbeam_scanner_barcodeResultValue.Focus();
            }
            else
            {
                abortIRBeamActiveTransmit();
            }
        }
        /// <summary>
        /// Same flow as b_SettingsTab_RUN_Click, except only PBUSY decides between start and abort,
        /// timerMobeamScanner is not touched, and the labels are updated before RAM and ISLEN are
        /// written.
        /// </summary>
        private void b_PatternTab_runCode_Click(object sender, EventArgs e)
        {
            if (!IsDevicePreconditionedToEnableIRBeam())
                return;

            CheckForProperSLEWBitSetting(true);

            cBarcode dataClass = new cBarcode();
            string[] RamData = new string[128];
            int ISLEN = 0;

            if (!convertBarcodeTabTo_ISLEN_RAM(ref ISLEN, ref RamData))
                return;

            timer_mobeam.Enabled = true;
            beamInProgress = true;

            if (!mTMD2972_sensor.HAL_Get_PBUSY(ref Chip.mDevice))
            {
                setIrbeamLablesButtonText(true);
                updateTimingLabels(false, (byte)ISLEN);

                mTMD2972_sensor.HAL_Dev_Set_RAM(ref Chip.mDevice, RamData);
                mTMD2972_sensor.HAL_Dev_Set_ISLEN(ref Chip.mDevice, (byte)ISLEN);

                if (radioBn_irbeam_usb_keyboard.Checked)
                    txtBx_outTab_irbeam_scanner_barcodeResultValue.Focus();
            }
            else
            {
                abortIRBeamActiveTransmit();
            }

        }
        private void radioButton_irbeamTxCode39_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_irbeamTxCode39.Checked)
            {
                // The Code 39 group and its length box are usable only while Code 39 is selected.
                gpBx_irbeamCode39.Enabled = true;
                nud_barcodeTab_code39Size.Enabled = true;
            }
            else
            {
                nud_barcodeTab_code39Size.Enabled = false;
                gpBx_irbeamCode39.Enabled = false;
                // Leaving Code 39 resets the length to 12, so the box shows 12 when Code 39 is
                // chosen again.
                nud_barcodeTab_code39Size.Value = 12;
            }

        }
        private void checkBox_irbeamTxRamdomCode_CheckedChanged(object sender, EventArgs e)
        {
            // Generation runs only when the digits box is empty. The ISLEN and RAM results are
            // thrown away, and only the side effect of filling the code digits is kept.
            if (txtBx_irbeamPatternDigits.Text.Trim() == "")
            {
                cBarcode dataClass = new cBarcode();
                string[] RamData = new string[128];
                int ISLEN = 0;

                convertBarcodeTabTo_ISLEN_RAM(ref ISLEN, ref RamData); //Use this command to updtae the UPC-A and code 39 numbers before generating the burst
            }

            return;
        }
        private void b_irbeamPatternTab_help_Click(object sender, EventArgs e)
        {
            // The array has 20 slots but 18 are filled. Unfilled slots are null, which string
            // concatenation treats as empty, so they only add trailing blank lines.
            string[] lines = new string[20];
            int lineCount = 0;

            lines[lineCount++] = "Pattern Tab";                                          
            lines[lineCount++] = "";                                                     
            lines[lineCount++] = "How to use:";                                          
            lines[lineCount++] = "    1. Select Barcode type. Choose: UPC-A or CODE 39.";
            lines[lineCount++] = "";                                                     
            lines[lineCount++] = "    2. The ISLEN and RAM pattern will be autocalculated from the barcode when 'RUN' is clicked."; 
            lines[lineCount++] = "";                                                     
            lines[lineCount++] = "    3. Check the \"Auto-GENERATE\" checkbox to automatically generate a new random code when 'RUN' is clicked.";
            lines[lineCount++] = "";                                                     
            lines[lineCount++] = "    4. The number of digits in a code 39 barcode (1 to 55) can be selected using the \"Code Length\" box.";
            lines[lineCount++] = "";                                                     
            lines[lineCount++] = "    5. Click \"ABORT\" anytime to halt IRBeam transmission.";
            lines[lineCount++] = "";                                                     
            lines[lineCount++] = "    6. The status of PBUSY bit is displayed as \"Beaming\" or \"Not Beaming\"."; 
            lines[lineCount++] = "";                                                     
            lines[lineCount++] = "    7. If a barcode scanner is used, then the barcode value and type can be displayed by entering the \"IRBeam Output Scanner Tab\" located on the right side of the program window.";
            lines[lineCount++] = "";                                                     
            lines[lineCount++] = "    8. Other tabs also use the barcode generation features that exist in this tab.";
            string toScreen = "";                                                        
            // Each line is joined with "\n", including the null slots, so the message box shows
            // the lines in order.
            for (int i = 0; i < lines.Length; i++)
            {
                toScreen = toScreen + lines[i] + "\n";
            }
            MessageBox.Show(toScreen);
        }

        private void b_outTab_irbeam_scanner_help_Click(object sender, EventArgs e)
        {
            // The array has 13 slots and 12 are filled, so the last slot adds one blank trailing
            // line.
            string[] lines = new string[13];
            int lineCount = 0;

            lines[lineCount++] = "Scanner Output Tab";
            lines[lineCount++] = "";
            lines[lineCount++] = "How to use:";
            lines[lineCount++] = "    1. Connect the Motorola Symbol LS2208 scan gun to the USB port and select the COM port that Windows has assigned to it.";
            lines[lineCount++] = "";
            lines[lineCount++] = "    2. If the LS2208 scanner is not configured for \"com port\" over USB (I.e. configured for HID over USB), then select \"HID\" option.";
            lines[lineCount++] = "";
            lines[lineCount++] = "    3. Other scanners configured for \"HID Keyboard\" over USB can be used with the \"HID\" option.";
            lines[lineCount++] = "";
            lines[lineCount++] = "    4. If HID keyboard is used, then click in the barcode output textbox (give it focus) and when the scanner recieves a code it is placed into this box";
            lines[lineCount++] = "";
            lines[lineCount++] = "NOTE:  When using a HID keyboard scanner, the barcode results will be placed in ANY text box that has focus.";

            string toScreen = "";
            for (int i = 0; i < lines.Length; i++)
            {
                toScreen = toScreen + lines[i] + "\n";
            }
            MessageBox.Show(toScreen);

        }

        private void b_mobeamTab_help_Click(object sender, EventArgs e)
        {
            // All 21 slots are filled here, so the array size must grow if a line is added.
            string[] lines = new string[21];
            int lineCount = 0;

            lines[lineCount++] = "mobeam Tab";
            lines[lineCount++] = "";
            lines[lineCount++] = "How to use:";
            lines[lineCount++] = "    1. HOP table is editable, and must remain in the format described by the header.";
            lines[lineCount++] = "";
            lines[lineCount++] = "    2. HOP table must contain at least one, but fewer than 255 hops.";
            lines[lineCount++] = "";
            lines[lineCount++] = "    3. Enter the number of \"entire hop table\" iterations in the \"HOPS\" box.";
            lines[lineCount++] = "";
            lines[lineCount++] = "        if HOPS is set to 0, then the barcode pattern burst sequence is immediatly aborted.";
            lines[lineCount++] = "";
            lines[lineCount++] = "        if HOPS is set to 255, then the barcode pattern and hop table sequence will continuously repeate.";
            lines[lineCount++] = "";
            lines[lineCount++] = "        if HOPS are set between 1 and 254, then this is the number of times the hop table will be repeated";
            lines[lineCount++] = "";
            lines[lineCount++] = "    4. The RAM pattern can be generated by the selections in the \"pattern tab\".  The data in ISLEN column will automatically be set, but not displayed. ";
            lines[lineCount++] = "";
            lines[lineCount++] = "    5. The RAM pattern can also be set to the pattern entered into the \"RAM\" tab.  The ISLEN value must be manually set to the desired value.";
            lines[lineCount++] = "";
            lines[lineCount++] = "       If the mobeam tab is exited, then the hop table sequence will automatically be aborted.";
            lines[lineCount++] = "";

            string toScreen = "";
            for (int i = 0; i < lines.Length; i++)
            {
                toScreen = toScreen + lines[i] + "\n";
            }
            MessageBox.Show(toScreen);

        }

        private void cmb_mobeam_LDR_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData)
                return;

            // The flag suppresses other handlers while the LDR drive current is written.
            mLoadingData = true;

            bool isValid = true;
            string strArg = ctools.getSelectedItemFromControlCollection(cmb_mobeam_LDR);
            // The selected text is parsed as a milliamp value and passed on directly.
            // mobeam_setLDRcurrentFromDropdownBox reads the same box but sends a table index
            // instead.
            double LDR_Drive_mA = ctools.string_to_double(ref isValid, strArg);
            mTMD2972_sensor.HAL_Dev_Set_LDR_Drive_mA(ref Chip.mDevice, LDR_Drive_mA);

            mLoadingData = false;
        }

        private void b_irbeamValidateTab_help_Click(object sender, EventArgs e)
        {
            string[] lines = new string[21];
            int lineCount = 0;

            lines[lineCount++] = "Scanner Validate Tab";
            lines[lineCount++] = "";
            lines[lineCount++] = "How to use:";
            lines[lineCount++] = "    1. This tab contains controls to beam out a predefined hop table using the \"referance driver code\".";
            lines[lineCount++] = "";
            lines[lineCount++] = "    2. Use:";
            lines[lineCount++] = "";
            lines[lineCount++] = "       Set PEN=0 and PBEN=1 in the \"Register/Control\" tab.  PBUSY must also be zero (not beaming).";
            lines[lineCount++] = "";
            lines[lineCount++] = "       Open the \"driver APP software\" by checking the \"Activate Mobeam Software\" checkbox.";
            lines[lineCount++] = "";
            lines[lineCount++] = "       The Pattern is generated based on the setting selected in the \"Pattern\" tab.";
            lines[lineCount++] = "";
            lines[lineCount++] = "       Click the \"RUN\" button to start bursting the hop table sequence.";
            lines[lineCount++] = "";
            lines[lineCount++] = "       To abort an actively running sequence, load \"0\" into the \"HOPS\" textbox and click RUN again.";
            lines[lineCount++] = "";
            lines[lineCount++] = "       This EVM software can also be paired with a barcode scanner/reader as decribed on the IRBeam Tab (right side).";
            lines[lineCount++] = "";
            lines[lineCount++] = "       If the scanner validate tab is exited, then the hop table sequence will automatically be aborted.";
            lines[lineCount++] = "";

            string toScreen = "";
            for (int i = 0; i < lines.Length; i++)
            {
                toScreen = toScreen + lines[i] + "\n";
            }
            MessageBox.Show(toScreen);
        }

        /// <summary>
        /// Starts a burst using whatever pattern the chip RAM already holds. Only ISLEN is written,
        /// taken from the A7 register control instead of a generated barcode.
        /// </summary>
        private void b_irbeam_run_Click(object sender, EventArgs e)
        {
            if (!IsDevicePreconditionedToEnableIRBeam())
                return;

            CheckForProperSLEWBitSetting(true);

            timer_mobeam.Enabled = true;
            beamInProgress = true;

            if (!mTMD2972_sensor.HAL_Get_PBUSY(ref Chip.mDevice))
            {
                // No RAM write happens on this path, so the burst length comes entirely from
                // nud_irbeam_config_A7.
                mTMD2972_sensor.HAL_Dev_Set_ISLEN(ref Chip.mDevice, (byte)nud_irbeam_config_A7.Value);

                setIrbeamLablesButtonText(true);
                updateTimingLabels(false, (byte)nud_irbeam_config_A7.Value);

                mTMD2972_sensor.HAL_Dev_Set_ISLEN(ref Chip.mDevice, (byte)nud_irbeam_config_A7.Value);

                if (radioBn_irbeam_usb_keyboard.Checked)
                    txtBx_outTab_irbeam_scanner_barcodeResultValue.Focus();
            }
            else
            {
                abortIRBeamActiveTransmit();
            }

        }
        /// <summary>
        /// Handles value changes from the register-tab controls and routes each one by a substring
        /// of the control's name. The first matching branch wins, so the name fragments must stay
        /// distinct.
        /// </summary>
        private void EventHandler_IRBeam_RegTabValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData)
                return;

            string strArg = ctools.getControlArgName(sender);
            string strArg2 = ctools.getControlArgValue(sender);

            mLoadingData = true;

            // In this case, arg1 is reg / bit name
            bool isValid = false;

            if (strArg.Contains("slew"))
            {            
                // The bit is set only when the value text contains "true" or "TRUE". Any other
                // text clears it.
                if(strArg2.Contains("true") || strArg2.Contains("TRUE"))
                    mTMD2972_sensor.HAL_Set_SLEW(ref Chip.mDevice, true);
                else
                    mTMD2972_sensor.HAL_Set_SLEW(ref Chip.mDevice, false);
            }

            else if (strArg.Contains("isqzl"))
            {
                if(strArg2.Contains("true") || strArg2.Contains("TRUE"))
                    mTMD2972_sensor.HAL_Set_ISQZL(ref Chip.mDevice, true);
                else
                    mTMD2972_sensor.HAL_Set_ISQZL(ref Chip.mDevice, false);
            }

            else if (strArg.Contains("isqzt"))
            {
                isValid = true;
                // ISQZT comes from the combo box's selected item, parsed as decimal, rather than
                // from the event's value text.
                string strArg1 = ctools.getSelectedItemFromControlCollection(cmboBox_irbeam_isqzt);
                int nUnsignedByte = ctools.string_to_int(ref isValid, strArg1, 10);

                mTMD2972_sensor.HAL_Dev_Set_ISQZT_logicVal(ref Chip.mDevice, nUnsignedByte);
            }

            else if (strArg.Contains("config_A1"))
            {
                // Numeric fields are taken from the control's value text and converted to a byte
                // before the HAL write.
                mTMD2972_sensor.HAL_Dev_Set_RTIME1(ref Chip.mDevice, Convert.ToByte(strArg2));
            }

            else if (strArg.Contains("config_A2"))
            {
                mTMD2972_sensor.HAL_Dev_Set_ISNL(ref Chip.mDevice, Convert.ToByte(strArg2));
            }

            else if (strArg.Contains("config_A3"))
            {
                mTMD2972_sensor.HAL_Dev_Set_ISOFF(ref Chip.mDevice, Convert.ToByte(strArg2));
            }

            else if (strArg.Contains("config_A4"))
            {
                mTMD2972_sensor.HAL_Dev_Set_IPNL(ref Chip.mDevice, Convert.ToByte(strArg2));
            }

            else if (strArg.Contains("config_A5"))
            {
                mTMD2972_sensor.HAL_Dev_Set_IPOFF(ref Chip.mDevice, Convert.ToByte(strArg2));
            }

            else if (strArg.Contains("config_A6"))
            {
                mTMD2972_sensor.HAL_Dev_Set_IBT(ref Chip.mDevice, Convert.ToByte(strArg2));
            }

            else if (strArg.Contains("config_A7"))
            {
                // ISLEN
            }

            else if (strArg.Contains("config_A9"))
            {
                mTMD2972_sensor.HAL_Dev_Set_R2LEN(ref Chip.mDevice, Convert.ToByte(strArg2));
            }

            else if (strArg.Contains("cmb_irbeam_LDR"))
            {
                isValid = true;
                string strArg1 = ctools.getSelectedItemFromControlCollection(cmb_irbeam_LDR);
                double LDR_Drive_mA = ctools.string_to_double(ref isValid, strArg1);
                mTMD2972_sensor.HAL_Dev_Set_LDR_Drive_mA(ref Chip.mDevice, LDR_Drive_mA);
            }


            // After every change the timing labels are recomputed with the current A7 value as
            // ISLEN.
            updateTimingLabels(false, (byte)nud_irbeam_config_A7.Value);
            mLoadingData = false;
        }
        private void b_mobeamTabDefaultHopTable_Click(object sender, EventArgs e)
        {
            SetInitialHopTable();
        }
        /// <summary>
        /// Parses the hop table text into bytes. The first text line is a header and is skipped,
        /// and each later line is a comma-separated row of decimal values. The result has one extra
        /// row 0 holding the hop count in [0,0] and the column count in [0,1]. Any parse or index
        /// error shows a message and returns null, which callers test for.
        /// </summary>
        private byte[,] getHopTableFromMultilineRichTextbox(RichTextBox rtb)
        {
            try
            {


                // Doubled newlines are collapsed to one in the control text itself, so the user's box is
                // edited as a side effect. A blank line is removed and the lines on either side of it
                // stay separate.
                rtb.Text = rtb.Text.Replace("\n\n", "\n");

                //  Get number of hops for use later:
                int numLinesIminusOne = 0;
                // Text ending in a newline gives a final empty element in Lines, and that element
                // is not counted as a hop. For "hdr\n0,255\n1,255\n", Lines has 4 entries, so 2
                // hops are read. A header with no data rows leaves zero rows, and the index into
                // row 0 below then fails into the catch.
                if (rtb.Lines[rtb.Lines.Length - 1] == "")
                    numLinesIminusOne = rtb.Lines.Length - 2;
                else
                    numLinesIminusOne = rtb.Lines.Length - 1;


                //  Create an indexable string array
                string[] hopTableString = new string[numLinesIminusOne];

                //  Fill the hopTableString with hopTable data
                for (int i = 0; i < numLinesIminusOne; i++)
                {
                    hopTableString[i] = rtb.Lines[i + 1];
                    hopTableString[i] = hopTableString[i].Replace(" ", "");
                }

                //  Get number of columns for us for use later:
                int numColumns = 0;
                // The column count is taken from the first data row only. A later row with fewer
                // fields throws and lands in the catch, while extra fields in a row are ignored.
                numColumns = ctools.countCharsContainedInString(hopTableString[0], ',') + 1;


                string[,] hopTable_Hstring = new string[hopTableString.Length, numColumns];
                //  Parce from hopTableString to hopTable
                for (int i = 0; i < hopTable_Hstring.GetLength(0); i++)
                {
                    for (int k = 0; k < hopTable_Hstring.GetLength(1); k++)
                    {
                        string[] seperateValues = hopTableString[i].Split(',');

                        hopTable_Hstring[i, k] = seperateValues[k];
                    }
                }



                //  Copy the string values to bytes
                byte[,] hopTable = new byte[hopTable_Hstring.GetLength(0) + 1, numColumns];
                for (int i = 0; i < hopTable.GetLength(0) - 1; i++)
                {
                    for (int k = 0; k < hopTable.GetLength(1); k++)
                    {
                        // Data rows are shifted down by one to leave row 0 free for the count
                        // header. Each value must parse as a decimal byte.
                        hopTable[i + 1, k] = ctools.string_to_byte(hopTable_Hstring[i, k], 10);
                    }
                }

                // For two data rows of three columns the table is 3 by 3, and row 0 becomes {2, 3,
                // 0}. The header needs at least two columns, and a single-column table fails into
                // the catch.
                hopTable[0, 0] = (byte)(hopTable.GetLength(0) - 1);
                hopTable[0, 1] = (byte)(numColumns);


                return hopTable;
            }

            catch
            {
                MessageBox.Show("Hop table is not formated correctly or contains values larger than 255.");
                return null;
            }
        }
        private void removeNewLinesFromRichTextBox(RichTextBox rtb)
        {
            // Unlike the hop-table parser, this removes each "\n\n" pair completely, so "a\n\nb"
            // becomes "ab" and the two lines are joined.
            rtb.Text = rtb.Text.Replace("\n\n", "");
            rtb.Refresh();
        }
        private void DeleteLine(RichTextBox richTextBox, int a_line)
        {
            // Removes one line together with its line break by computing the character span from
            // the line's start.
            int line_start_index = richTextBox.GetFirstCharIndexFromLine(a_line);
            int line_length = richTextBox.Lines[a_line].Length;

            if (a_line < richTextBox.Lines.Length - 1)
            {
                // This adds the gap between the end of the line's text and the start of the next
                // line, which is the line break itself. For the last line only its text is
                // removed, and the break before it stays.
                line_length += richTextBox.GetFirstCharIndexFromLine(a_line + 1) - (line_start_index + line_length - 1 + 1);
            }

            richTextBox.Text = richTextBox.Text.Remove(line_start_index, line_length);
        }        
        /// <summary>
        /// Runs the hop-table sequence through the Driver_solvilix calls. The pattern comes either
        /// from the pattern tab, which also replaces ISLEN in the table, or from the RAM box, where
        /// the table's own ISLEN column is used.
        /// </summary>
        private void b_mobeamTabRun_Click(object sender, EventArgs e)
        {
            bool isValid = true;

            if (!IsDevicePreconditionedToEnableIRBeam())
                return;

            CheckForProperSLEWBitSetting(true);


            byte[,] hopTable = getHopTableFromMultilineRichTextbox(rtb_mobeamTabSettings);
            if (hopTable == null)
                return;


            // The hop table's own execution time is multiplied by the HOPS text. A table time of
            // 0.5 with HOPS "4" shows "Run Time = 2.00".
            double hopExecutionTime = calculateHopTableExecutionTime(hopTable);

            hopExecutionTime *= ctools.string_to_double(ref isValid, txtBx_mobeamTab_NumHops.Text);


            l_irbeam_hop_totalRunTime.Text = "Run Time = " + ctools.format_Double(hopExecutionTime, 2);

            int ISLEN = 0;
            string[] RamData = new string[128];                    // Get RAM and ISLEN from Barcode tab
            cBarcode dataClass = new cBarcode();

            if (rdioBn_mobeamTab_usePatternTab.Checked)
            {
                if (!convertBarcodeTabTo_ISLEN_RAM(ref ISLEN, ref RamData))
                    return;


                if (!mTMD2972_sensor.HAL_Get_PBUSY(ref Chip.mDevice))
                {
                    timer_mobeam.Enabled = true;
                    beamInProgress = true;

                    setCursorToWait(true);
                    mTMD2972_sensor.Driver_solvilix_Open(ref Chip);
                    setCursorToWait(false);

                    // The buffer is 4 prefix bytes followed by 128 RAM bytes. Each pattern entry
                    // is parsed as hex into offset i + 4.
                    byte[] RamRAMdata = new byte[128 + 4];
                    for (int i = 0; i < RamData.Length; i++)
                        RamRAMdata[i + 4] = ctools.string_to_byte(RamData[i], 16);             // convert string (from pattern column) to byte
                    // RamData always has 128 entries, so the length byte here is 128. Bytes 1 to 3
                    // are zeroed as the start pointer field.
                    RamRAMdata[0] = (byte)RamData.Length;                                                // length
                    RamRAMdata[1] = 0;                                                                   // start ptr
                    RamRAMdata[2] = 0;
                    RamRAMdata[3] = 0;
                    mTMD2972_sensor.Driver_solvilix_SetPatternRamPlusLen(ref Chip, RamRAMdata);              // set RAM within IRBeam APP


                    // Every hop row's last column receives the ISLEN computed from the barcode,
                    // overriding what was typed in the table.
                    replaceISLENinHopTable(ref hopTable, (byte)ISLEN);                                      // Replace preset ISLEN with ISLEN from barcode values
                    mTMD2972_sensor.Driver_solvilix_loadHopTablePlusLen(hopTable);                           // load HOP table


                    // The hop repeat count is parsed as a decimal byte. According to the tab's
                    // help text, 0 aborts, 255 repeats without end, and 1 to 254 sets the number
                    // of passes.
                    byte times2xmit = ctools.string_to_byte(txtBx_mobeamTab_NumHops.Text, 10);           // Get Hops from text box
                    timer_mobeam.Interval = 20;
                    timer_mobeam.Enabled = true;
                    // The burst command is sent last, after the pattern RAM and hop table are
                    // loaded.
                    mTMD2972_sensor.Driver_solvilix_Write(ref Chip, times2xmit);                            // Send the low level burst command

                    setIrbeamLablesButtonText(true);
                    updateTimingLabels(false, (byte)ISLEN);

                    if (radioBn_irbeam_usb_keyboard.Checked)
                        txtBx_outTab_irbeam_scanner_barcodeResultValue.Focus();
                }
                else
                    MessageBox.Show("Transmission is currently in process. Please abort or wait for process to terminate before starting another transmission.");
            }
            else
            {
                if (!mTMD2972_sensor.HAL_Get_PBUSY(ref Chip.mDevice))
                {
                    // This branch does not set beamInProgress, so Do_mobeam does not poll PBUSY
                    // for it. Status comes from Do_mobeamVerifyTab on each tick instead.
                    timer1.Enabled = true;
                    setCursorToWait(true);
                    mTMD2972_sensor.Driver_solvilix_Open(ref Chip);
                    setCursorToWait(false);

                    // The RAM box is written to the chip and then read back as bytes to build the
                    // prefixed buffer.
                    writeRAMfromMultilineRichTextbox(rtbRam);
                    byte[] ramRAMdata = getRAMfromMultilineRichTextBox(rtbRam);
                    byte[] RamRAMdata = addPrefixDataToRAMDataForIrbeamAPP(ramRAMdata);
                    mTMD2972_sensor.Driver_solvilix_SetPatternRamPlusLen(ref Chip, RamRAMdata);              // set RAM within IRBeam APP
                    mTMD2972_sensor.Driver_solvilix_loadHopTablePlusLen(hopTable);                           // load HOP table
                    byte times2xmit = ctools.string_to_byte(txtBx_mobeamTab_NumHops.Text, 10);           // Get Hops from text box
                    timer_mobeam.Interval = 20;
                    timer_mobeam.Enabled = true;
                    mTMD2972_sensor.Driver_solvilix_Write(ref Chip, times2xmit);                            // Send the low level burst command

   
                    setIrbeamLablesButtonText(true);
                    // ISLEN is still 0 on this branch, so the timing labels are computed with 0.
                    updateTimingLabels(false, (byte)ISLEN);

                    if (radioBn_irbeam_usb_keyboard.Checked)
                        txtBx_outTab_irbeam_scanner_barcodeResultValue.Focus();
                }
                else
                    MessageBox.Show("Transmission is currently in process. Please abort or wait for process to terminate before starting another transmission.");
            }
        }
        /// <summary>
        /// The wait cursor is shown only for the duration of the Driver_solvilix_Open call it
        /// brackets.
        /// </summary>
        private void setCursorToWait(bool wait)
        {
            if (wait)
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            else
                System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
        private void replaceISLENinHopTable(ref byte[,] hopTable, byte newISLEN)
        {
            // Row 0 is the count header produced by getHopTableFromMultilineRichTextbox, so data
            // rows start at index 1. ISLEN is always the last column.
            for (int i = 1; i < hopTable.GetLength(0); i++)
            {
                hopTable[i, hopTable.GetLength(1) - 1] = newISLEN;
            }
            return;
        }
        /// <summary>
        /// Builds the same 4-byte-prefix layout as the pattern-tab branch, but the length byte is
        /// the input array's length rather than a fixed 128.
        /// </summary>
        private byte[] addPrefixDataToRAMDataForIrbeamAPP(byte[] ramRAMdata)
        {
            byte[] RamRAMdata = new byte[128 + 4];
            for (int i = 0; i < ramRAMdata.Length; i++)
                RamRAMdata[i + 4] = ramRAMdata[i];                                                 // convert string (from pattern column) to byte
            RamRAMdata[0] = (byte)ramRAMdata.Length;                                                // length
            RamRAMdata[1] = 0;                                                                   // start ptr
            RamRAMdata[2] = 0;
            RamRAMdata[3] = 0;
            return RamRAMdata;
        }
        private void txtBx_outTab_irbeam_scanner_barcodeResultValue_TextChanged(object sender, EventArgs e)
        {
        }
        private void b_mobeamTabAbort_Click(object sender, EventArgs e)
        {
            // Sending a repeat count of 0 halts the running hop sequence, as the tab's help text
            // describes.
            mTMD2972_sensor.Driver_solvilix_Write(ref Chip, 0);
        }       
        private void tabControl_irbeam_functional_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the barcode, pattern and validation tabs refresh their inputs on selection.
            // Other tabs do nothing here.
            if (tabControl_irbeam_functional.SelectedTab == tabPage_irbeam_barcode)
                UpdateInputBarcodeTab();

            else if (tabControl_irbeam_functional.SelectedTab == tabPage_irbeam_pattern)
                UpdateInputPatternTab();

            else if(tabControl_irbeam_functional.SelectedTab == tabPage_irbeam_validation)
                UpdateInputIrbeamValidateTab();

            return;                
        }
        private void b_mobeam_write_Click(object sender, EventArgs e)
        {
            bool isValid = true;

            //read and set the mobeam LDR current
            mLoadingData = true;

            // The mobeam LDR drive current is written as a milliamp value while mLoadingData is
            // held true, the same flag other handlers test to ignore events.
            string strArg = ctools.getSelectedItemFromControlCollection(cmb_mobeam_LDR);
            double LDR_Drive_mA = ctools.string_to_double(ref IsValid, strArg);

            mTMD2972_sensor.HAL_Dev_Set_LDR_Drive_mA(ref Chip.mDevice, LDR_Drive_mA);

            mLoadingData = false;

            //setup the bit slots "hop table"
            byte[,] example_HopTablePlusLen = GenerateExampleHopTablePlusLen();
            mTMD2972_sensor.Driver_solvilix_loadHopTablePlusLen(example_HopTablePlusLen);

            byte[] exampleRAMdata = new byte[128 + 4];
            isValid = generateExamplePatternRamPlusLen(ref exampleRAMdata);
            mTMD2972_sensor.Driver_solvilix_SetPatternRamPlusLen(ref Chip, exampleRAMdata);

            //get how many times the bit slot "hop table" will be repeated
            byte times2xmit = ctools.string_to_byte(txtBx_mobeam_times2xmit.Text, 10);

            //run the complete process
            mTMD2972_sensor.Driver_solvilix_Write(ref Chip, times2xmit);

            timer_mobeam.Interval = 20;
            timer_mobeam.Enabled = true;


            if (radioBn_irbeam_usb_keyboard.Checked)
                txtBx_outTab_irbeam_scanner_barcodeResultValue.Focus();
        }
        private void timer_mobeam_Tick(object sender, EventArgs e)
        {
           // The timer is stopped around Do_mobeam and restarted afterwards, which also restarts
           // its interval count.
           if(beamInProgress)
           {
                timer_mobeam.Enabled = false;
                Do_mobeam();
                timer_mobeam.Enabled = true;
            }

            // Keyboard-mode scanner state machine, one step per tick: ready, then wait, evaluate,
            // wait_display, clear, and back to ready. The result box's text is what moves it out
            // of ready.
            if (radioBn_irbeam_usb_keyboard.Checked)
            {
                string temp;
                switch (sm)
                {
                    case scanner.ready:

                        if (txtBx_outTab_irbeam_scanner_barcodeResultValue.Text != "")
                        {
                            l_outTab_irbeam_scannerSuccessFailure_value.Text = "       NEW BARCODE";
                            panel_outTab_irbeam_scanner_scanSuccess.BackColor = Color.LightBlue;
                            panel_outTab_irbeam_timing_scanSuccess.BackColor = Color.LightBlue;

                            // delay_firstChar is assigned twice, and the 1-second value set second
                            // is the one the wait state tests.
                            delay_firstChar = DateTime.Now.AddMilliseconds(500);
                            IRBeam_LS2208RecieveInProgress = true;
                            delay_firstChar = System.DateTime.Now.AddSeconds(1);
                            sm = scanner.wait;
                        }
                        break;
                    case scanner.wait:

                        // The pause lets the scanner finish typing, so the comparison uses the
                        // whole result rather than its first characters.
                        if (delay_firstChar < System.DateTime.Now)
                            sm = scanner.evaluate;
                        break;
                    case scanner.evaluate:


                        temp = txtBx_outTab_irbeam_scanner_barcodeResultValue.Text;

                        // A match with the pattern digits turns the panels green. A mismatch
                        // leaves them light blue with the NEW BARCODE text.
                        if (temp == txtBx_irbeamPatternDigits.Text)
                        {
                            l_outTab_irbeam_scannerSuccessFailure_value.Text = "BARCODE MATCH!";
                            panel_outTab_irbeam_scanner_scanSuccess.BackColor = Color.Green;
                            panel_outTab_irbeam_timing_scanSuccess.BackColor = Color.Green;
                        }

                        IRBeam_LS2208RecieveInProgress = false;
                        // The outcome stays on screen for 3 seconds before the clear state resets
                        // the panels and empties the result box.
                        delay_firstChar = DateTime.Now.AddSeconds(3);
                        sm = scanner.wait_display;

                        break;
                    case scanner.wait_display:
                        if (delay_firstChar < DateTime.Now)
                            sm = scanner.clear;
                        break;
                    case scanner.clear:

                        l_outTab_irbeam_scannerSuccessFailure_value.Text = "WAITING";
                        panel_outTab_irbeam_scanner_scanSuccess.BackColor = Color.Gray;
                        panel_outTab_irbeam_timing_scanSuccess.BackColor = Color.Gray;

                        // Emptying the box is what lets the ready state detect the next scan.
                        txtBx_outTab_irbeam_scanner_barcodeResultValue.Text = "";
                        l_outTab_irbeam_scanner_barcodeType.Text = "";
                        sm = scanner.ready;
                        break;
                }



             
            }

            
            // The driver is read and the validate-tab status refreshed on every tick, whether or
            // not a beam was started from this form.
            mTMD2972_sensor.Driver_solvilix_Read(ref Chip);

            Do_mobeamVerifyTab();


        }
        private void cmb_mobeam_LDR_SelectedValueChanged(object sender, EventArgs e)
        {
            mobeam_setLDRcurrentFromDropdownBox();
        }
        private void cbFuncMobeamModeEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (IgnoreEvents)
                return;

            if (cbFuncMobeamModeEnable.Checked)
            {
                panel_mobeam.Visible = true;
                // The probe must succeed before the device is opened. The argument is passed
                // through as given.
                bool isValid = mTMD2972_sensor.Driver_solvilix_Probe(ref Chip, 0xb3);

                if (!isValid)
                    return;
                setCursorToWait(true);
                isValid = mTMD2972_sensor.Driver_solvilix_Open(ref Chip);
                setCursorToWait(false);
              
                if (!isValid)
                {
                    MessageBox.Show("Unable to open mobeam.  Please disable Proximity and try again.");
                    // IgnoreEvents is raised while the checkbox is unchecked by code, so this
                    // handler does not re-enter and run the Close branch.
                    IgnoreEvents = true;
                    panel_mobeam.Visible = false;
                    
                    cbFuncMobeamModeEnable.Checked = false;
                    IgnoreEvents = false;
                }
            }
            else
            {
                mTMD2972_sensor.Driver_solvilix_Close(ref Chip);
                panel_mobeam.Visible = false;
            }

        }
        private void tabPage_irbeam_validation_Leave(object sender, EventArgs e)
        {
            // Leaving the validation tab sends 0 repeats, which ends any hop sequence it started,
            // and marks the status IDLE.
            mTMD2972_sensor.Driver_solvilix_Write(ref Chip, 0);      // validate tab closed so run 0 bursts of HOP table
            setIrbeamLables2(false);
        }
        private void radioBn_irbeam_usb_keyboard_CheckedChanged(object sender, EventArgs e)
        {
            if(radioBn_irbeam_usb_keyboard.Checked)
                txtBx_outTab_irbeam_scanner_barcodeResultValue.TextChanged += new System.EventHandler(this.txtBx_outTab_irbeam_scanner_barcodeResultValue_TextChanged);
            else
                txtBx_outTab_irbeam_scanner_barcodeResultValue.TextChanged -= new System.EventHandler(this.txtBx_outTab_irbeam_scanner_barcodeResultValue_TextChanged);

        }
        private void setIrbeamLables2(bool isBusy)
        {
            if (isBusy)
            {
                l_mobeam_PBUSY.Text = "BUSY";
                l_mobeam_PBUSY.ForeColor = Color.Red;
            }
            else
            {
                l_mobeam_PBUSY.Text = "IDLE";
                l_mobeam_PBUSY.ForeColor = Color.Green;
            }
        }
        /// <summary>
        /// Reflects the driver status on the validate tab: nonzero means busy. The label text
        /// doubles as the last known state, so the labels and buttons are rewritten only when busy
        /// and idle switch.
        /// </summary>
        private void Do_mobeamVerifyTab()
        {
            byte status = mTMD2972_sensor.Driver_solvilix_getStatus(ref Chip);
            if (status != 0)
            {
                if (l_mobeam_PBUSY.Text != "BUSY")
                {
                    setIrbeamLables2(true);
                    setIrbeamLables3(true);
                    setIrbeamLablesButtonText(true);
                }
            }
            else
            {
                if (l_mobeam_PBUSY.Text != "IDLE")
                {
                    setIrbeamLables2(false);
                    setIrbeamLables3(false);
                    setIrbeamLablesButtonText(false);
                }
            }
        }
        /// <summary>
        /// Polls PBUSY only while a run handler has set beamInProgress. When PBUSY reads false, the
        /// labels return to idle and the flag is cleared, which stops polling until the next run.
        /// </summary>
        private void Do_mobeam()
        {
            if (beamInProgress)
            {
                if (mTMD2972_sensor.HAL_Get_PBUSY(ref Chip.mDevice))
                {
                    // The "Beaming" label text is checked so the button and labels are not
                    // rewritten on every busy tick.
                    if (l_irbeam0_beamingShow.Text != "Beaming")
                        setIrbeamLablesButtonText(true);
                }
                else
                {
                    setIrbeamLablesButtonText(false);
                    beamInProgress = false;
                }
            }
        }
        private void mobeam_setLDRcurrentFromDropdownBox()
        {
            string strArg = ctools.getSelectedItemFromControlCollection(cmb_mobeam_LDR);
            byte val = 0;

            // Maps the selected current text to an index from 0 to 11. For example, "50.0" gives
            // 4. Text matching no entry leaves val at 0, the same index as "12.5".
            if (strArg == "12.5") val = 0;
            else if (strArg == "18.5") val = 1;
            else if (strArg == "25.0") val = 2;
            else if (strArg == "37.5") val = 3;
            else if (strArg == "50.0") val = 4;
            else if (strArg == "75.0") val = 5;
            else if (strArg == "100.0") val = 6;
            else if (strArg == "150.0") val = 7;
            else if (strArg == "200.0") val = 8;
            else if (strArg == "300.0") val = 9;
            else if (strArg == "RPINS=1,RINTPOL=0") val = 10;
            else if (strArg == "RPINS=1,RINTPOL=1") val = 11;

            mTMD2972_sensor.Driver_solvilix_setLEDcurrent(ref Chip, val);
        }
        private byte[,] GenerateExampleHopTable()
        {
            // A fixed table of 11 rows by 8 columns with no count header row, unlike the output of
            // getHopTableFromMultilineRichTextbox. Only the first column differs from row to row.
            byte[,] tmptable = { {0 ,  255 , 92 , 1 , 46 , 1 , 4 , 24}, 
	                             {1 , 255 , 92 , 1 , 46 , 1 , 4 , 24}, 
	                             {2 , 255 , 92 , 1 , 46 , 1 , 4 , 24}, 
	                             {3 , 255 , 92 , 1 , 46 , 1 , 4 , 24}, 
	                             {7 , 255 , 92 , 1 , 46 , 1 , 4 , 24}, 
	                             {11, 255 , 92 , 1 , 46 , 1 , 4 , 24}, 
	                             {15, 255 , 92 , 1 , 46 , 1 , 4 , 24}, 
	                             {23, 255 , 92 , 1 , 46 , 1 , 4 , 24}, 
	                             {31, 255 , 92 , 1 , 46 , 1 , 4 , 24}, 
	                             {39, 255 , 92 , 1 , 46 , 1 , 4 , 24}, 
	                             {47, 255 , 92 , 1 , 46 , 1 , 4 , 24} };
            return tmptable;
        }
    }
}
