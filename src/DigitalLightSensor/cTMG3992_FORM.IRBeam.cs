/*
 * Drives the sensor's IR beam feature from the form: it turns a barcode, or the trackbar's ISLEN
 * alone, into the RAM pattern and ISLEN value written to the sensor, and it starts or aborts
 * transmission. It also handles scanner data arriving over a serial link and derives the beam
 * timing strings from register values. The run buttons are read as a state flag: the start paths
 * set their text to "ABORT RUN", and do_IRBeam and abortIRBeamActiveTransmit set it back to "RUN"
 * once the device is idle. The scanner handler shares IRBeam_LS2208RecieveInProgress with itself
 * so that scans arriving during a result display are dropped. initializeIRBeamForProgramLoad must
 * run before connectWithLS2208, because it creates the serial object that connectWithLS2208 uses.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using lanvoVel;

namespace DigitalLightSensor
{
    public partial class cTMG3992_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Handles a scan from the serial scanner. It splits the received data into a barcode type
        /// and its characters, shows both, and then acts on the mode selected in the mode combo
        /// box.
        /// </summary>
        private void LS2208_CDC_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Invoke runs this same handler again on the UI thread, and the return stops the
            // worker-thread call from going on, so everything below runs on the UI thread only.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.LS2208_CDC_DataReceived(sender, e); });
                return;
            }
            // While a match result is being shown, the flag is set and any new event returns at
            // once without reading the port.
            if (IRBeam_LS2208RecieveInProgress)
            {
                return;
            }
            byte[] buffer = this.LS2208_CDC.readBytesFromSerialPort(10, 10);
            cBarcode cBarcode = new cBarcode();
            // The first element is the barcode type code and the rest are the barcode's
            // characters. For example, s = {type, "0", "1", "2"} gives text2 = "012".
            string[] s = this.LS2208_CDC.convertByteArrayToCharacterStringArray(buffer);
            string text = cBarcode.getbarcodeTypeFromRecievedData_LS2208(s[0]);
            string text2 = "";
            for (int i = 1; i < s.Length; i++)
            {
                text2 += s[i];
            }
            if (text2 == null)
            {
                text2 = "";
            }
            // Turns off the cross-thread call check; the control writes below already run on
            // the UI thread.
            Control.CheckForIllegalCrossThreadCalls = false;
            if (this.txtBx_outTab_irbeam_scanner_barcodeResultValue == null)
            {
                return;
            }
            this.txtBx_outTab_irbeam_scanner_barcodeResultValue.Text = text2;
            this.l_outTab_irbeam_scanner_barcodeType.Text = text;
            // The mode strings are compared exactly, so they must match the combo box items
            // character for character.
            string selectedItemFromControlCollection = ctools.getSelectedItemFromControlCollection(this.cmboBox_irbeam_SelectMode);
            if (selectedItemFromControlCollection == "Transmit Barcode (scanner attached)")
            {
                this.l_outTab_irbeam_scannerSuccessFailure_value.Text = "       NEW BARCODE";
                this.panel_outTab_irbeam_scanner_scanSuccess.BackColor = Color.LightBlue;
                this.panel_outTab_irbeam_timing_scanSuccess.BackColor = Color.LightBlue;
                ctools.timeDelay(500.0, "ms");
                // The flag is raised only after the blue "NEW BARCODE" flash, covering the green
                // or red result display that follows.
                this.IRBeam_LS2208RecieveInProgress = true;
                // The comparison is an exact string match, so any extra or missing character,
                // including a leading zero, counts as a mismatch.
                if (text2 == this.txtBx_irbeamPatternDigits.Text)
                {
                    this.l_outTab_irbeam_scannerSuccessFailure_value.Text = "BARCODE MATCH!";
                    this.panel_outTab_irbeam_scanner_scanSuccess.BackColor = Color.Green;
                    this.panel_outTab_irbeam_timing_scanSuccess.BackColor = Color.Green;
                    ctools.timeDelay(1.0, "s");
                    this.l_outTab_irbeam_scannerSuccessFailure_value.Text = "WAITING FOR BARCODE";
                    this.panel_outTab_irbeam_scanner_scanSuccess.BackColor = Color.Gray;
                    this.panel_outTab_irbeam_timing_scanSuccess.BackColor = Color.Gray;
                }
                else
                {
                    this.l_outTab_irbeam_scannerSuccessFailure_value.Text = "NO BARCODE MATCH!";
                    this.panel_outTab_irbeam_scanner_scanSuccess.BackColor = Color.Red;
                    this.panel_outTab_irbeam_timing_scanSuccess.BackColor = Color.Red;
                    ctools.timeDelay(1.0, "s");
                    this.l_outTab_irbeam_scannerSuccessFailure_value.Text = "WAITING FOR BARCODE";
                    this.panel_outTab_irbeam_scanner_scanSuccess.BackColor = Color.Gray;
                    this.panel_outTab_irbeam_timing_scanSuccess.BackColor = Color.Gray;
                }
                // The flag is cleared only after the panels return to gray, so the next event is
                // read again.
                this.IRBeam_LS2208RecieveInProgress = false;
                return;
            }
            if (selectedItemFromControlCollection == "Receive barcode from scanner, then transmit using IRBeam")
            {
                // Random generation is switched off so that RUN sends the scanned digits rather
                // than replacing them with a new code.
                if (this.checkBox_irbeamTxRamdomCode.Checked)
                {
                    this.checkBox_irbeamTxRamdomCode.Checked = false;
                }
                this.txtBx_irbeamPatternDigits.Text = text2;
                // The first type that matches picks the radio button and returns. UPC-E also needs
                // exactly 8 characters, while Code 39 accepts any length.
                if (text.Contains("UPC-A") && text2.Length == cPAG)
                {
                    this.radioButton_irbeamTxUPCA.Checked = true;
                    return;
                }
                if (text.Contains("UPC-E") && text2.Length == 8)
                {
                    this.radioButton_irbeamTxUPCE.Checked = true;
                    return;
                }
                if (text.Contains("Code 39"))
                {
                    this.radioButton_irbeamTxCode39.Checked = true;
                    // NumericUpDown throws ArgumentOutOfRangeException if the scanned length is
                    // outside the box's Minimum to Maximum range.
                    this.nud_barcodeTab_code39Size.Value = text2.Length;
                    return;
                }
                // For any other type, the digits are cleared so a scan that cannot be resent is
                // not left in the pattern box.
                this.txtBx_irbeamPatternDigits.Text = "";
                MessageBox.Show("The barcode recieved must be of type UPC-A, UPC-E, or CODE-39 for \"Recieve & resend\" mode to work.");
                return;
            }
            else
            {
                // Any other mode only flashes the indicator blue for a second and then blanks it,
                // with no comparison.
                this.l_outTab_irbeam_scannerSuccessFailure_value.Text = "       NEW BARCODE";
                this.panel_outTab_irbeam_scanner_scanSuccess.BackColor = Color.LightBlue;
                this.panel_outTab_irbeam_timing_scanSuccess.BackColor = Color.LightBlue;
                ctools.timeDelay(1.0, "s");
                this.l_outTab_irbeam_scannerSuccessFailure_value.Text = "       ";
                this.panel_outTab_irbeam_scanner_scanSuccess.BackColor = Color.Gray;
                this.panel_outTab_irbeam_timing_scanSuccess.BackColor = Color.Gray;
                return;
            }
        }

        /// <summary>
        /// Toggles transmission. If IBUSY reads clear, it writes the pattern and starts a run; if
        /// the device is busy, it aborts.
        /// </summary>
        private void b_SettingsTab_RUN_Click(object sender, EventArgs e)
        {
            // The device checks come first, so IBEN, SLEW and the carrier register are settled
            // before any pattern is written.
            this.CheckIfDUTIsInIRBeamMode(true);
            this.CheckForProperSLEWBitSetting(true);
            this.checkForProperValueInReg0xA1(0);
            int num = 0;
            string[] array = new string[128];
            string selectedItemFromControlCollection = ctools.getSelectedItemFromControlCollection(this.cmboBox_irbeam_SelectMode);
            // timer1 is enabled on both the start path and the abort path.
            this.timer1.Enabled = true;
            if (!this.mTMG3992_Sensor.HAL_Get_IBUSY(ref this.Chip.Device))
            {
                if (selectedItemFromControlCollection == "Transmit RAM content only")
                {
                    this.txtBx_irbeamPatternDigits.Text = "";
                    this.rtbIrbeamPattern.Clear();
                    // In RAM-only mode, only ISLEN is written, from the trackbar, and the device
                    // RAM is left as it is. The digit and pattern boxes are cleared because they
                    // would not match that RAM.
                    this.mTMG3992_Sensor.HAL_Dev_Set_rISLEN(ref this.Chip.Device, (byte)this.trbr_ControlTab_ISLEN.Value);
                    this.b_SettingsTab_RUN.Text = "ABORT RUN";
                    this.l_irbeam0_beamingShow.Text = "Beaming";
                    this.l_irbeam1_beamingShow.Text = "Beaming";
                    this.l_irbeam2_beamingShow.Text = "Beaming";
                    num = this.trbr_ControlTab_ISLEN.Value;
                }
                else
                {
                    // When validation fails, this returns before any device write, so the button
                    // stays at "RUN".
                    if (!this.convertBarcodeTabTo_ISLEN_RAM(ref num, ref array))
                    {
                        return;
                    }
                    // The RAM pattern is written before ISLEN in this path.
                    this.mTMG3992_Sensor.HAL_Dev_Set_RAM(ref this.Chip.Device, array);
                    this.mTMG3992_Sensor.HAL_Dev_Set_rISLEN(ref this.Chip.Device, (byte)num);
                    this.b_SettingsTab_RUN.Text = "ABORT RUN";
                    this.l_irbeam0_beamingShow.Text = "Beaming";
                    this.l_irbeam1_beamingShow.Text = "Beaming";
                    this.l_irbeam2_beamingShow.Text = "Beaming";
                }
                // num holds the ISLEN that was just written, so the timing labels match it.
                this.updateTimingLabels(false, (byte)num);
                return;
            }
            this.abortIRBeamActiveTransmit();
        }

        /// <summary>
        /// Like the settings-tab RUN, but it always builds the pattern from the barcode controls.
        /// </summary>
        private void b_PatternTab_runCode_Click(object sender, EventArgs e)
        {
            this.CheckIfDUTIsInIRBeamMode(true);
            this.CheckForProperSLEWBitSetting(true);
            this.checkForProperValueInReg0xA1(0);
            cBarcode cBarcode = new cBarcode();
            string[] array = new string[128];
            int num = 0;
            // Conversion runs before the busy check, so a click that aborts still regenerates the
            // digits when random generation is checked.
            if (!this.convertBarcodeTabTo_ISLEN_RAM(ref num, ref array))
            {
                return;
            }
            this.timer1.Enabled = true;
            if (!this.mTMG3992_Sensor.HAL_Get_IBUSY(ref this.Chip.Device))
            {
                this.mTMG3992_Sensor.HAL_Dev_Set_RAM(ref this.Chip.Device, array);
                this.mTMG3992_Sensor.HAL_Dev_Set_rISLEN(ref this.Chip.Device, (byte)num);
                this.b_barcodeTab_runCode.Text = "ABORT RUN";
                this.l_irbeam0_beamingShow.Text = "Beaming";
                this.l_irbeam1_beamingShow.Text = "Beaming";
                this.l_irbeam2_beamingShow.Text = "Beaming";
                this.updateTimingLabels(false, (byte)num);
                return;
            }
            this.abortIRBeamActiveTransmit();
        }

        /// <summary>
        /// The Code 39 digit count box and its label are shown and enabled only while Code 39 is
        /// selected.
        /// </summary>
        private void radioButton_irbeamTxCode39_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_irbeamTxCode39.Checked)
            {
                this.nud_barcodeTab_code39Size.Visible = true;
                this.nud_barcodeTab_code39Size.Enabled = true;
                this.l_IrbeambarcodeTab_code39Size.Visible = true;
                return;
            }
            this.nud_barcodeTab_code39Size.Visible = false;
            this.nud_barcodeTab_code39Size.Enabled = false;
            this.l_IrbeambarcodeTab_code39Size.Visible = false;
        }

        private void checkBox_irbeamTxRamdomCode_CheckedChanged(object sender, EventArgs e)
        {
            // Runs only when the digit box is empty.
            if (this.txtBx_irbeamPatternDigits.Text.Trim() == "")
            {
                cBarcode cBarcode = new cBarcode();
                string[] array = new string[128];
                int num = 0;
                // The return value is ignored. With the box checked, this fills the digits and the
                // RAM view with a random code; unchecked, the empty digits fail validation and the
                // message box appears.
                this.convertBarcodeTabTo_ISLEN_RAM(ref num, ref array);
            }
        }

        private void b_irbeamPatternTab_help_Click(object sender, EventArgs e)
        {
            // Of the 18 slots, 16 are set. The unset slots stay null, and concatenation treats
            // null as empty, so they add trailing blank lines.
            string[] array = new string[18];
            int num = 0;
            array[num++] = "Pattern Tab";
            array[num++] = "";
            array[num++] = "How to use:";
            array[num++] = "    1. Select Barcode type. Choose: UPC-A, UPC-E, or CODE 39.";
            array[num++] = "";
            array[num++] = "    2. The ISLEN and RAM pattern will be autocalculated from the barcode when 'RUN' is clicked.";
            array[num++] = "";
            array[num++] = "    3. Check the \"GENERATE CODE\" checkbox to automatically generate a new random code when 'RUN' is clicked.";
            array[num++] = "";
            array[num++] = "    4. The number of digits in a code 39 barcode (1 to 55) can be selected using the \"No. Digits\" box.";
            array[num++] = "";
            array[num++] = "    5. Click \"ABORT\" anytime to halt IRBeam transmission.";
            array[num++] = "";
            array[num++] = "    6.  The status of IBUSY bit is displayed as \"Beaming\" or \"Not Beaming\".";
            array[num++] = "";
            array[num++] = "    7.  If a barcode scanner is used, then the barcode value and type can be displayed by entering the \"IRBeam Output Scanner Tab\" located on the right side of the program window.";
            string text = "";
            for (int i = 0; i < array.Length; i++)
            {
                text = text + array[i] + "\n";
            }
            MessageBox.Show(text);
        }

        private void b_outTab_irbeam_scanner_help_Click(object sender, EventArgs e)
        {
            // Of the 21 slots, 20 are set; the last one adds an empty line through null
            // concatenation.
            string[] array = new string[21];
            int num = 0;
            array[num++] = "Scanner Output Tab";
            array[num++] = "";
            array[num++] = "How to use:";
            array[num++] = "    1. Connect the Motorola Symbol LS2208 scan gun to the USB port. and select the COM port that Windows has assigned to it.";
            array[num++] = "";
            array[num++] = "    2. Select an operating mode from the \"MODE\" pull-down box.";
            array[num++] = "";
            array[num++] = "       MODE = \"Transmit Barcode (no scanner attached)\":  Scanner results will be ignored.";
            array[num++] = "";
            array[num++] = "       MODE = \"Transmit Barcode (scanner attached)\":  Scanner results will be displayed.  if  barcode digits in \"Pattern tab\" exactly match digits from scan gun, indicator will change color to green, then return to Gray.";
            array[num++] = "";
            array[num++] = "       MODE = \"Receive barcode from scanner, then transmit using IRBeam\":  Scanner results will be populate digits textbox in the \"Pattern\" tab.  With \"Generate Ransom Digits\" unchecked, clicking \"RUN\" will retransmit the barcode.";
            array[num++] = "";
            array[num++] = "       MODE = \"Transmit RAM content only\":  Scanner results will be displayed with blue color in indicator.";
            array[num++] = "";
            array[num++] = "       Trouble shooting:";
            array[num++] = "           1. LS2208 scanner beeps, but does not return code...  Check that correct COM port is selected.  LS2208 has not been properly progammed for use with this EVM.";
            array[num++] = "";
            array[num++] = "           2. LS2208 is does return barcodes to EVM, but when transmitting a barcode from EVM, the scanner does not return it...  IRBeam timing settings are incorrect.  Device is not directly beaming into scanner.";
            array[num++] = "";
            string text = "";
            for (int i = 0; i < array.Length; i++)
            {
                text = text + array[i] + "\n";
            }
            MessageBox.Show(text);
        }

        private void Set_GUI_to_IRBeamMode()
        {
            // Checked is set true just above, so Select_IRBeam_Mode runs on every call.
            this.miIRBeam.Checked = true;
            if (this.miIRBeam.Checked)
            {
                this.Select_IRBeam_Mode();
            }
            this.UpdateInputTabs();
            // Passing false makes the check enable IBEN without prompting the user.
            this.CheckIfDUTIsInIRBeamMode(false);
        }

        /// <summary>
        /// Offers to correct the SLEW bit so it suits the current IBT value. With askToEnable
        /// false, it does nothing.
        /// </summary>
        private void CheckForProperSLEWBitSetting(bool askToEnable)
        {
            if (!askToEnable)
            {
                return;
            }
            // Both values come from the HAL's Last getters rather than a fresh register read.
            byte b = this.mTMG3992_Sensor.HAL_Dev_Get_Last_SLEW(ref this.Chip.Device);
            byte b2 = this.mTMG3992_Sensor.HAL_Dev_Get_Last_IBT(ref this.Chip.Device);
            // For example, IBT = 1 with SLEW = 0 prompts to set SLEW, and IBT = 5 with SLEW = 1
            // prompts to clear it. IBT = 5 with SLEW = 0 prompts for nothing.
            if (b2 <= 2 && b == 0)
            {
                string text = "SLEW bit should be set for IBT values of 0, 1, & 2. Would you like to set SLEW?";
                if (MessageBox.Show(text, "SLEW Enable?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.mTMG3992_Sensor.HAL_Set_SLEW(ref this.Chip.Device, true);
                    // mLoadingData is raised only around the checkbox update; the device write has
                    // already been done just above.
                    this.mLoadingData = true;
                    this.chkBx_irbeam_slew.Checked = true;
                    this.mLoadingData = false;
                    return;
                }
            }
            else if (b2 > 2 && b == 1)
            {
                string text = "SLEW bit should not be set for IBT values greater than 2. Would you like to clear SLEW bit?";
                if (MessageBox.Show(text, "SLEW Enable?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.mTMG3992_Sensor.HAL_Set_SLEW(ref this.Chip.Device, false);
                    this.mLoadingData = true;
                    this.chkBx_irbeam_slew.Checked = false;
                    this.mLoadingData = false;
                }
            }
        }

        /// <summary>
        /// If the last-read RCARR value is above zero, this writes 0 to the carrier register; a
        /// value of zero leaves the register untouched.
        /// </summary>
        private void checkForProperValueInReg0xA1(int expectedValue)
        {
            if (this.mTMG3992_Sensor.HAL_Dev_Get_Last_RCARR(ref this.Chip.Device) > 0)
            {
                this.mTMG3992_Sensor.HAL_Dev_Set_rRCARIER(ref this.Chip.Device, 0);
            }
        }

        /// <summary>
        /// Ensures IBEN is on. With askToEnable true, the user is asked first; with it false, the
        /// enable value is written directly.
        /// </summary>
        private void CheckIfDUTIsInIRBeamMode(bool askToEnable)
        {
            bool flag = this.mTMG3992_Sensor.HAL_Get_IBEN(ref this.Chip.Device);
            if (!flag)
            {
                if (askToEnable)
                {
                    string text = "IRbeam is not enabled. Would you like to enable it now?";
                    if (MessageBox.Show(text, "IBEN Enable?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        this.mTMG3992_Sensor.HAL_Dev_Set_Enable(ref this.Chip.Device, 129);
                    }
                }
                else
                {
                    this.mTMG3992_Sensor.HAL_Dev_Set_Enable(ref this.Chip.Device, 129);
                }
                // The enable combo box is switched to "IRBeam" whenever IBEN read clear, whatever
                // the user answered.
                this.mLoadingData = true;
                ctools.setItemToBeSelectedInControlCollection(this.cbRegEnable, "IRBeam");
                this.mLoadingData = false;
            }
        }

        /// <summary>
        /// Selects the default mode, creates the serial object and subscribes the scanner handler.
        /// A second call would create a new object and a new subscription.
        /// </summary>
        private void initializeIRBeamForProgramLoad()
        {
            ctools.setItemToBeSelectedInControlCollection(this.cmboBox_irbeam_SelectMode, "Transmit RAM content only");
            this.LS2208_CDC = new cUSB_CDC();
            this.LS2208_CDC.DataReceived += this.LS2208_CDC_DataReceived;
        }

        /// <summary>
        /// Fills ISLEN and ram from the barcode controls and shows the pattern in the rich text
        /// box. It returns false on invalid digits, or when the generator reports failure through
        /// result.
        /// </summary>
        private bool convertBarcodeTabTo_ISLEN_RAM(ref int ISLEN, ref string[] ram)
        {
            bool result = true;
            cBarcode cBarcode = new cBarcode();
            string text = "";
            string selectedItemFromControlCollection = ctools.getSelectedItemFromControlCollection(this.cmboBox_irbeam_SelectMode);
            // In receive-and-resend mode, random generation is forced off so the scanned digits
            // are the ones encoded.
            if (selectedItemFromControlCollection == "Receive barcode from scanner, then transmit using IRBeam")
            {
                this.checkBox_irbeamTxRamdomCode.Checked = false;
            }
            // The random path clears the digits and pattern first, then generates a code of the
            // selected type and encodes that code.
            if (this.checkBox_irbeamTxRamdomCode.Checked)
            {
                this.txtBx_irbeamPatternDigits.Text = "";
                this.rtbIrbeamPattern.Clear();
                if (this.radioButton_irbeamTxUPCA.Checked)
                {
                    this.txtBx_irbeamPatternDigits.Text = cBarcode.generateRandomUPC_ABarcode();
                    ISLEN = cBarcode.getISLENfromCode_codeUPC_A(this.txtBx_irbeamPatternDigits.Text);
                    ram = cBarcode.generate__Scorpion4_RegisterBitPattern_UPC_A_fromNumericalDigits(this.txtBx_irbeamPatternDigits.Text, false, true, true, ref result, ref text);
                    this.placeRamDataIntoRichTextBox(this.rtbIrbeamPattern, ram);
                }
                else if (this.radioButton_irbeamTxCode39.Checked)
                {
                    // The Code 39 random length comes from the "No. Digits" box.
                    this.txtBx_irbeamPatternDigits.Text = cBarcode.generateRandomCODE_39Barcode((int)this.nud_barcodeTab_code39Size.Value);
                    ISLEN = cBarcode.getISLENfromCode_code39(this.txtBx_irbeamPatternDigits.Text);
                    ram = cBarcode.generate__Scorpion4_RegisterBitPattern_code39_forASCIICharacters(this.txtBx_irbeamPatternDigits.Text, false, true, true, ref result, ref text);
                    this.placeRamDataIntoRichTextBox(this.rtbIrbeamPattern, ram);
                }
                else
                {
                    // UPC-E is the fallback whenever neither UPC-A nor Code 39 is checked.
                    this.txtBx_irbeamPatternDigits.Text = cBarcode.generateRandomUPC_EBarcode();
                    ISLEN = cBarcode.getISLENfromCode_codeUPC_E(this.txtBx_irbeamPatternDigits.Text);
                    ram = cBarcode.generate__Scorpion4_RegisterBitPattern_UPC_E_fromNumericalDigits(this.txtBx_irbeamPatternDigits.Text, false, true, true, ref result, ref text);
                    this.placeRamDataIntoRichTextBox(this.rtbIrbeamPattern, ram);
                }
            }
            else if (this.radioButton_irbeamTxUPCA.Checked)
            {
                // The manual path validates first. On failure it returns false with ISLEN and ram
                // left as the caller passed them.
                if (!cBarcode.testForValidUPC_ACode(this.txtBx_irbeamPatternDigits.Text))
                {
                    MessageBox.Show("Barcode is not Valid.  Please enter a valid code or enable random generation.");
                    return false;
                }
                ISLEN = cBarcode.getISLENfromCode_codeUPC_A(this.txtBx_irbeamPatternDigits.Text);
                ram = cBarcode.generate__Scorpion4_RegisterBitPattern_UPC_A_fromNumericalDigits(this.txtBx_irbeamPatternDigits.Text, false, true, true, ref result, ref text);
                this.placeRamDataIntoRichTextBox(this.rtbIrbeamPattern, ram);
            }
            else if (this.radioButton_irbeamTxCode39.Checked)
            {
                if (!cBarcode.testForValidCode_39String(this.txtBx_irbeamPatternDigits.Text))
                {
                    MessageBox.Show("Barcode is not Valid.  Please enter a valid code or enable random generation.");
                    return false;
                }
                ISLEN = cBarcode.getISLENfromCode_code39(this.txtBx_irbeamPatternDigits.Text);
                ram = cBarcode.generate__Scorpion4_RegisterBitPattern_code39_forASCIICharacters(this.txtBx_irbeamPatternDigits.Text, false, true, true, ref result, ref text);
                this.placeRamDataIntoRichTextBox(this.rtbIrbeamPattern, ram);
            }
            else
            {
                if (!cBarcode.testForValidUPC_ECode(this.txtBx_irbeamPatternDigits.Text))
                {
                    MessageBox.Show("Barcode is not Valid.  Please enter a valid code or enable random generation.");
                    return false;
                }
                ISLEN = cBarcode.getISLENfromCode_codeUPC_E(this.txtBx_irbeamPatternDigits.Text);
                ram = cBarcode.generate__Scorpion4_RegisterBitPattern_UPC_E_fromNumericalDigits(this.txtBx_irbeamPatternDigits.Text, false, true, true, ref result, ref text);
                this.placeRamDataIntoRichTextBox(this.rtbIrbeamPattern, ram);
            }
            // result is set by the encoder through its ref argument, so a valid input can still
            // return false if encoding fails.
            return result;
        }

        /// <summary>
        /// Shows 128 RAM entries as 8 rows of 16, using the layout that
        /// writeRAMfromMultilineRichTextbox parses back.
        /// </summary>
        private void placeRamDataIntoRichTextBox(RichTextBox rtb, string[] ramData)
        {
            string[] array = new string[128];
            // When the pattern is shorter than 128 entries, the slots after it are filled from the
            // device's current RAM, so the view covers the full 128.
            if (ramData.Length < 128)
            {
                string[] array2 = this.mTMG3992_Sensor.HAL_Dev_Get_RAM(ref this.Chip.Device);
                for (int j = 0; j < array2.Length; j++)
                {
                    array[j] = array2[j];
                }
            }
            for (int j = 0; j < ramData.Length; j++)
            {
                array[j] = ramData[j];
            }
            string[] array3 = new string[16];
            rtb.Clear();
            // Each row starts with its hex offset and puts a space before every fourth entry. For
            // k = 16 the row reads "0x10: " followed by four groups of four entries.
            for (int k = 0; k < 128; k += 16)
            {
                for (int j = 0; j < 16; j++)
                {
                    array3[j] = array[k + j];
                }
                string text = "0x" + k.ToString("X2") + ":";
                for (int j = 0; j < 16; j++)
                {
                    if (j % 4 == 0)
                    {
                        text += " ";
                    }
                    text += array3[j];
                }
                if (k < 128)
                {
                    rtb.AppendText(text + "\n");
                }
                else
                {
                    rtb.AppendText(text);
                }
            }
            // Moves the caret to the start so the view shows row 0x00.
            rtb.SelectionStart = 0;
            rtb.ScrollToCaret();
        }

        private void abortIRBeamActiveTransmit()
        {
            // The labels and button texts are reset only when the HAL reports that the abort
            // succeeded.
            bool flag = this.mTMG3992_Sensor.HAL_Dev_Abort_IRBeamTransmit(ref this.Chip.Device);
            if (flag)
            {
                this.l_irbeam0_beamingShow.Text = "Not Beaming";
                this.l_irbeam1_beamingShow.Text = "Not Beaming";
                this.l_irbeam2_beamingShow.Text = "Not Beaming";
                this.b_SettingsTab_RUN.Text = "RUN";
                this.b_barcodeTab_runCode.Text = "RUN";
                this.b_irbeam_run.Text = "RUN";
            }
        }

        private void do_IRBeam()
        {
            // Acts only while some run button shows "ABORT", which the start paths set.
            if (!(this.b_barcodeTab_runCode.Text.Contains("ABORT") || this.b_irbeam_run.Text.Contains("ABORT") || this.b_barcodeTab_runCode.Text.Contains("ABORT") || this.b_SettingsTab_RUN.Text.Contains("ABORT")))
            {
                return;
            }
            // When IBUSY reads clear, transmission has ended, so the beaming labels and all three
            // buttons go back to their idle text.
            if (!this.mTMG3992_Sensor.HAL_Get_IBUSY(ref this.Chip.Device))
            {
                this.l_irbeam0_beamingShow.Text = "Not Beaming";
                this.l_irbeam1_beamingShow.Text = "Not Beaming";
                this.l_irbeam2_beamingShow.Text = "Not Beaming";
                this.b_SettingsTab_RUN.Text = "RUN";
                this.b_barcodeTab_runCode.Text = "RUN";
                this.b_irbeam_run.Text = "RUN";
            }
        }

        /// <summary>
        /// Opens the scanner on the named COM port and records the port name in Serial_Port_Opened.
        /// An empty Serial_Port_Opened means no port is open.
        /// </summary>
        private bool connectWithLS2208(string COMx)
        {
            // A port opened earlier is disposed before the new one is opened.
            if (this.Serial_Port_Opened != "")
            {
                this.LS2208_CDC.DisposeSerialPort();
            }
            if (this.LS2208_CDC.openSerialPort(COMx))
            {
                this.Serial_Port_Opened = COMx;
                return true;
            }
            // On failure the name is cleared, so the next call does not try to dispose a port that
            // never opened.
            this.Serial_Port_Opened = "";
            return false;
        }

        /// <summary>
        /// Maps an LED current in mA to a power setting and a boost step. For example, 75.0 gives
        /// power 50 with boost 1, and 300.0 gives power 100 with boost 3.
        /// </summary>
        private bool calculateLDR_BOOST_from_i_mA(ref byte power, ref byte boost, double i_LDR_mA)
        {
            bool result = true;
            // Exact double equality is used, so only the listed currents match. Any other value
            // returns false and leaves power and boost unchanged.
            if (i_LDR_mA == 12.0 || i_LDR_mA == 12.5)
            {
                power = cPAG;
                boost = 0;
            }
            else if (i_LDR_mA == 25.0)
            {
                power = 25;
                boost = 0;
            }
            else if (i_LDR_mA == 50.0)
            {
                power = 50;
                boost = 0;
            }
            else if (i_LDR_mA == 100.0)
            {
                power = 100;
                boost = 0;
            }
            else if (i_LDR_mA == 18.5)
            {
                power = cPAG;
                boost = 1;
            }
            else if (i_LDR_mA == 37.5)
            {
                power = 25;
                boost = 1;
            }
            else if (i_LDR_mA == 75.0)
            {
                power = 50;
                boost = 1;
            }
            else if (i_LDR_mA == 150.0)
            {
                power = 100;
                boost = 1;
            }
            else if (i_LDR_mA == 200.0)
            {
                power = 100;
                boost = 2;
            }
            else if (i_LDR_mA == 300.0)
            {
                power = 100;
                boost = 3;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Converts an ISQZT setting between "BIT-TIMES" text and a base-10 register code. It
        /// returns false for "us", for unknown types and for values outside the table.
        /// </summary>
        private bool convert_ISQZT_values(string inputType, string outputType, ref string inputValue, ref string outputValue)
        {
            int num = 0;
            // BIT-TIMES maps to code n as 1 + 2·2^n for n from 1 to 7, and "0" maps to 0. For
            // example, "33" gives 4 and "257" gives 7.
            if (inputType == "BIT-TIMES")
            {
                if (inputValue == "257")
                {
                    num = 7;
                }
                else if (inputValue == "129")
                {
                    num = 6;
                }
                else if (inputValue == "65")
                {
                    num = 5;
                }
                else if (inputValue == "33")
                {
                    num = 4;
                }
                else if (inputValue == "17")
                {
                    num = 3;
                }
                else if (inputValue == "9")
                {
                    num = 2;
                }
                else if (inputValue == "5")
                {
                    num = 1;
                }
                else
                {
                    if (!(inputValue == "0"))
                    {
                        return false;
                    }
                    num = 0;
                }
            }
            else
            {
                // "us" is rejected as both input and output type.
                if (inputType == "us")
                {
                    return false;
                }
                if (inputType == "INT_b10")
                {
                    bool flag = true;
                    // Parse failure returns false. There is no range check here, so "9" parses to
                    // 9 and then fails only if the output is BIT-TIMES.
                    num = ctools.string_to_int(ref flag, inputValue, 10);
                    if (!flag)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            // Codes 0 to 7 map back through the same table; any other code returns false.
            if (outputType == "BIT-TIMES")
            {
                if (num == 7)
                {
                    outputValue = "257";
                }
                else if (num == 6)
                {
                    outputValue = "129";
                }
                else if (num == 5)
                {
                    outputValue = "65";
                }
                else if (num == 4)
                {
                    outputValue = "33";
                }
                else if (num == 3)
                {
                    outputValue = "17";
                }
                else if (num == 2)
                {
                    outputValue = "9";
                }
                else if (num == 1)
                {
                    outputValue = "5";
                }
                else
                {
                    if (num != 0)
                    {
                        return false;
                    }
                    outputValue = "0";
                }
            }
            else
            {
                if (outputType == "us")
                {
                    return false;
                }
                if (!(outputType == "INT_b10"))
                {
                    return false;
                }
                // The INT_b10 output is the plain decimal code. For example, input "17" as
                // BIT-TIMES gives "3".
                outputValue = num.ToString();
            }
            return true;
        }

        /// <summary>
        /// Parses the rows written by placeRamDataIntoRichTextBox back into bytes and writes them
        /// to the device RAM.
        /// </summary>
        private void writeRAMfromMultilineRichTextbox(RichTextBox rtb)
        {
            // The text ends with a newline, so the last line is empty and is skipped. Eight rows
            // give num = 8.
            int num = rtb.Lines.Length - 1;
            string[] array = new string[num];
            for (int i = 0; i < num; i++)
            {
                // For "0x10: 00112233 …", num2 is the index just after the colon, and the +1 skips
                // the following space. Removing spaces then leaves 32 hex characters.
                int num2 = rtb.Lines[i].LastIndexOf(":") + 1;
                array[i] = rtb.Lines[i].Substring(num2 + 1, rtb.Lines[i].Length - num2 - 1);
                array[i] = array[i].Replace(" ", "");
            }
            string[] array2 = new string[16 * num];
            int num3 = 0;
            int num4 = 0;
            // Two hex characters make one byte. num4 steps through a row 2 at a time and wraps at
            // 32 to move to the next row, giving 16 bytes per row.
            for (int j = 0; j < array2.Length; j++)
            {
                if (num4 < 32)
                {
                    array2[j] = array[num3].Substring(num4, 2);
                    num4 += 2;
                }
                if (num4 % 32 == 0)
                {
                    num4 = 0;
                    num3++;
                }
            }
            // The data buffer is always 128 bytes; bytes not covered by the parsed rows stay 0.
            byte[] data = new byte[128];
            for (int j = 0; j < array2.Length; j++)
            {
                data[j] = ctools.string_to_byte(array2[j], 16);
            }
            this.mTMG3992_Sensor.HAL_Dev_Set_RAM128(data);
        }

        /// <summary>
        /// Formats a time as seconds, milliseconds or microseconds. Values up to 1000 get " u",
        /// values above 1000 are divided by 1000 and get " m", and values above 1,000,000 are
        /// divided by 1,000,000 and get a bare space.
        /// </summary>
        private string addUnits(double value, int numDecimals, string unit)
        {
            if (value > 1000000.0)
            {
                value /= 1000000.0;
                unit = " " + unit;
            }
            else if (value > 1000.0)
            {
                value /= 1000.0;
                unit = " m" + unit;
            }
            else
            {
                unit = " u" + unit;
            }
            string str = "";
            string text = "";
            // text holds numDecimals zeros. It is appended when trimming leaves a bare trailing
            // dot, so a whole value keeps its decimal places.
            text = str.PadRight(numDecimals, '0');
            str = "0." + str.PadRight(numDecimals, '0');
            string text2 = value.ToString(str);
            // Trailing zeros are trimmed, then leading zeros, and a leading "0" is restored before
            // the dot. For example, 2.43 gives "2.43 us", 1500 gives "1.5 ms", 0.5 gives "0.5 us"
            // and 3 gives "3.00 us".
            text2 = text2.TrimEnd(new char[]
            {
                '0'
            });
            text2 = text2.TrimStart(new char[]
            {
                '0'
            });
            if (text2.IndexOf('.') == 0)
            {
                text2 = "0" + text2;
            }
            if (text2.EndsWith(".") )
            {
                text2 += text;
            }
            text2 += unit;
            return text2;
        }

        /// <summary>
        /// IBT time is 0.27·(IBT+1): IBT 0 gives 0.27 and IBT 3 gives 1.08. Every other timing
        /// value below scales by this.
        /// </summary>
        private double get_IBT_timeDouble()
        {
            byte ibt = this.mTMG3992_Sensor.HAL_Dev_Get_rIBT(ref this.Chip.Device);
            int i = Convert.ToInt32(ibt);
            double num = Convert.ToDouble(i);
            return 0.27 * (num + 1.0);
        }

        /// <summary>
        /// ISQZT code 0 gives 0. Otherwise the time is (1 + 2·2^n)·IBT time, the same series as the
        /// BIT-TIMES table; n = 2 with IBT 0 gives 9·0.27 = 2.43.
        /// </summary>
        private double get_ISQZT_timeDouble()
        {
            byte rISQZT = this.mTMG3992_Sensor.HAL_Dev_Get_rISQZT(ref this.Chip.Device);
            int i = Convert.ToInt32(rISQZT);
            double num = Convert.ToDouble(i);
            if (rISQZT == 0)
            {
                return 0.0;
            }
            double num2 = this.get_IBT_timeDouble();
            num = 1.0 + 2.0 * Math.Pow(2.0, num);
            return num *= num2;
        }

        /// <summary>
        /// ISOFF time is (2n+1)·IBT time; n = 3 with IBT 0 gives 7·0.27 = 1.89.
        /// </summary>
        private double get_ISOFF_timeDouble()
        {
            byte isoff = this.mTMG3992_Sensor.HAL_Dev_Get_rISOFF(ref this.Chip.Device);
            int i = Convert.ToInt32(isoff);
            double num = Convert.ToDouble(i);
            double num2 = this.get_IBT_timeDouble();
            return num2 * (2.0 * num + 1.0);
        }

        /// <summary>
        /// IPOFF time is (4n+1)·IBT time; n = 1 with IBT 0 gives 5·0.27 = 1.35.
        /// </summary>
        private double get_IPOFF_timeDouble()
        {
            byte ipoff = this.mTMG3992_Sensor.HAL_Dev_Get_rIPOFF(ref this.Chip.Device);
            int i = Convert.ToInt32(ipoff);
            double num = Convert.ToDouble(i);
            double num2 = this.get_IBT_timeDouble();
            return num2 * (4.0 * num + 1.0);
        }

        /// <summary>
        /// RAM time uses the ISLEN passed in, not the register: 4·(ISLEN+1)·IBT time. ISLEN 3 with
        /// IBT 0 gives 16·0.27 = 4.32.
        /// </summary>
        private double get_RAM_timeDouble(byte ISLEN_b)
        {
            int i = Convert.ToInt32(ISLEN_b);
            double num = Convert.ToDouble(i);
            double num2 = this.get_IBT_timeDouble();
            num = num2 * (num + 1.0) * 4.0;
            return num;
        }

        /// <summary>
        /// Reads ISLEN from the device when useHALnotGUI is true, and from the trackbar otherwise.
        /// </summary>
        private double get_ISLEN_valueDouble(bool useHALnotGUI)
        {
            byte rISLEN;
            if (useHALnotGUI)
            {
                rISLEN = this.mTMG3992_Sensor.HAL_Dev_Get_rISLEN(ref this.Chip.Device);
            }
            else
            {
                rISLEN = Convert.ToByte(this.trbr_ControlTab_ISLEN.Value);
            }
            int i = Convert.ToInt32(rISLEN);
            double result = Convert.ToDouble(i);
            return result;
        }

        /// <summary>
        /// Symbol time counts the squeeze time twice, before and after the RAM pattern. With ISQZT
        /// 0 and the example above, it is 4.32.
        /// </summary>
        private double get_symboltimeDouble(byte ISLEN_b)
        {
            double value = this.get_ISQZT_timeDouble();
            double value2 = this.get_RAM_timeDouble(ISLEN_b);
            double num = 2.0 * value + value2;
            return num;
        }

        /// <summary>
        /// Symbol loop time is (ISNL+1)·(ISOFF + symbol). With ISNL 0, ISOFF 0 and IBT 0, this is
        /// 1·(0.27 + 4.32) = 4.59.
        /// </summary>
        private double get_symbolLooptimeDouble(byte ISLEN_b)
        {
            double num = this.get_ISNLDouble();
            num += 1.0;
            double value = this.get_ISOFF_timeDouble();
            double value2 = this.get_symboltimeDouble(ISLEN_b);
            double result = num * (value + value2);
            return result;
        }

        /// <summary>
        /// Packet time adds one IPOFF to the symbol loop; continuing the example with IPOFF 0, it
        /// is 4.59 + 0.27 = 4.86.
        /// </summary>
        private double get_packettimeDouble(byte ISLEN_b)
        {
            double value = this.get_symbolLooptimeDouble(ISLEN_b);
            double value2 = this.get_IPOFF_timeDouble();
            double result = value + value2;
            return result;
        }

        /// <summary>
        /// Packet loop time is (IPNL+1)·(IPOFF + packet). With IPNL 0 the example gives 0.27 + 4.86
        /// = 5.13, and IPOFF is counted here and again inside the packet time.
        /// </summary>
        private double get_PacketLooptimeDouble(byte ISLEN_b)
        {
            double num = this.get_IPNLDouble();
            num += 1.0;
            double value = this.get_IPOFF_timeDouble();
            double value2 = this.get_packettimeDouble(ISLEN_b);
            double result = num * (value + value2);
            return result;
        }

        private double get_ISNLDouble()
        {
            byte isnl = this.mTMG3992_Sensor.HAL_Dev_Get_rISNL(ref this.Chip.Device);
            int i = Convert.ToInt32(isnl);
            double result = Convert.ToDouble(i);
            return result;
        }

        private double get_IPNLDouble()
        {
            byte ipnl = this.mTMG3992_Sensor.HAL_Dev_Get_rIPNL(ref this.Chip.Device);
            int i = Convert.ToInt32(ipnl);
            double result = Convert.ToDouble(i);
            return result;
        }

        private int get_ISLEN_valueINT()
        {
            byte rISLEN = this.mTMG3992_Sensor.HAL_Dev_Get_rISLEN(ref this.Chip.Device);
            int result = Convert.ToInt32(rISLEN);
            return result;
        }

        /// <summary>
        /// Each time string below uses two decimal places and the unit "s", formatted by addUnits.
        /// </summary>
        private string calc_IBTtime_String()
        {
            double value = this.get_IBT_timeDouble();
            return this.addUnits(value, 2, "s");
        }

        private string calc_ISQZTtime_String()
        {
            double value = this.get_ISQZT_timeDouble();
            return this.addUnits(value, 2, "s");
        }

        /// <summary>
        /// ISLEN is shown as the raw register count followed by " d".
        /// </summary>
        private string calc_ISLENvalue_String()
        {
            int value = this.get_ISLEN_valueINT();
            string result = value.ToString();
            result += " d";
            return result;
        }

        private string calc_RAMtime_String(byte ISLEN_b)
        {
            double value = this.get_RAM_timeDouble(ISLEN_b);
            return this.addUnits(value, 2, "s");
        }

        private string calc_IPOFFtime_String()
        {
            double value = this.get_IPOFF_timeDouble();
            return this.addUnits(value, 2, "s");
        }

        private string calc_ISOFFtime_String()
        {
            double value = this.get_ISOFF_timeDouble();
            return this.addUnits(value, 2, "s");
        }

        /// <summary>
        /// Formats the symbol time for the ISLEN passed in, using the ISQZT and IBT registers.
        /// </summary>
        private string calc_ISymboltime(byte ISLEN_b)
        {
            double value = this.get_symboltimeDouble(ISLEN_b);
            string text = this.addUnits(value, 2, "s");
            return text;
        }

        private string calc_ISymbolLooptime(byte ISLEN_b)
        {
            double value = this.get_symbolLooptimeDouble(ISLEN_b);
            return this.addUnits(value, 2, "s");
        }

        /// <summary>
        /// Formats the full packet loop time, which depends on every timing register read above.
        /// </summary>
        private string calc_IPacketLooptime(byte ISLEN_b)
        {
            double value = this.get_PacketLooptimeDouble(ISLEN_b);
            return this.addUnits(value, 2, "s");
        }
    }
}
