/*
 * Provides the calibration and low-level test controls of the sensor form. Most handlers pass the
 * shared Chip structure by ref to mTCS3790_Sensor, so settings and results stay in that one
 * structure. Other handlers write raw register bytes through the HAL_I2C calls, read them back, or
 * run a text script of byte writes line by line. Lux factors and coefficient text are saved to and
 * loaded from XML files. A 1000-sample logging burst briefly takes over from timer1.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Drawing;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    public partial class cTCS3790_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Fills LuxAsker with the label's Tag as the description and the label's current text as
        /// the starting value. The ref value and the label change only when the dialog returns OK
        /// and the entered text parses as a double. On cancel or bad input, result keeps its old
        /// value.
        /// </summary>
        private void GetLuxFactor(Label lab, ref double result)
        {
            LuxAsker.Description = (string)lab.Tag;
            LuxAsker.Result = lab.Text;
            double v;

            DialogResult dr = LuxAsker.ShowDialog();

            if (dr == DialogResult.OK)
                if (double.TryParse(LuxAsker.Result, out v))
                {
                    // The label shows the parsed value re-formatted, so typing 1.50 displays 1.5.
                    result = v;
                    lab.Text = result.ToString();
                }

        }

        /// <summary>
        /// Writes the five lux fields to newxml.xml in the working directory. Each value is rounded
        /// to two decimals by "F2", so 53.456 is stored as 53.46 and a save followed by a reload
        /// keeps only two places.
        /// </summary>
        private void bSaveNewLuxCoef_Click(object sender, EventArgs e)
        {
            XElement LuxXML;

            LuxXML = new XElement("root",
                        new XElement("LuxConstant", mLuxConst.ToString("F2")),
                        new XElement("ClearFactor", mClearFactor.ToString("F2")),
                        new XElement("RedFactor", mRedFactor.ToString("F2")),
                        new XElement("GreenFactor", mGreenFactor.ToString("F2")),
                        new XElement("BlueFactor", mBlueFactor.ToString("F2"))
                        );
            LuxXML.Save("newxml.xml");
        }

        /// <summary>
        /// Reads the file written by bSaveNewLuxCoef_Click, so the element names must match
        /// exactly. A missing file, element or unparseable value throws. If a later element fails,
        /// the fields assigned before it keep their new values.
        /// </summary>
        private void bLoadNewLuxCoef_Click(object sender, EventArgs e)
        {
            XElement ele = XElement.Load("newxml.xml");

            mLuxConst = double.Parse(ele.Element("LuxConstant").Value);
            mClearFactor = double.Parse(ele.Element("ClearFactor").Value);
            mRedFactor = double.Parse(ele.Element("RedFactor").Value);
            mGreenFactor = double.Parse(ele.Element("GreenFactor").Value);
            mBlueFactor = double.Parse(ele.Element("BlueFactor").Value);

        }

        /// <summary>
        /// Validate and convert value for demo program factor from integer to float
        /// </summary>
        private double ValidateDGF()
        {
            double result;
            Color colorBack = SystemColors.Window;

            // Check for empty string
            try
            {
                result = Convert.ToDouble(tFcnDGF.Text);
                if (result < 0)
                {
                    result = -1;
                    colorBack = Color.Yellow;
                }
            }
            catch
            {
                result = -1;
                colorBack = Color.Yellow;
            }

            // Set background color
            tFcnDGF.BackColor = colorBack;
            return result;
        }

        /// <summary>
        /// Text box for the device factor
        /// </summary>
        private void tFcnDGF2_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit only for the color feedback. The returned value is discarded and
            // nothing is sent to the sensor.
            double dgf_val = ValidateDGF();
        }

        /// <summary>
        /// Validation of the cTFcnFactor Text Box
        /// </summary>
        private void tFcnDGF2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The int cast truncates, so 2.9 sends 2 and 0.5 sends 0. The -1 sentinel stays
            // negative, so invalid text cancels validation and keeps focus in the box.
            int dgf_val = (int)ValidateDGF();
            if (dgf_val >= 0)
                mTCS3790_Sensor.API_APP_Set_DGF(ref Chip, dgf_val);
            else
                // Cancel the event and select the text to be corrected by the user.
                e.Cancel = true;
        }

        private void tFcnDGF_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter applies the value at once through the same setter as Validating. Invalid
                // input here is simply not sent; the event is not cancelled.
                int dgf_val = (int)ValidateDGF();
                if (dgf_val >= 0)
                    mTCS3790_Sensor.API_APP_Set_DGF(ref Chip, dgf_val);

                // Marking the key handled stops further processing of Return for this key press.
                e.Handled = true;
            }
        }

        private void tFcnDGF_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return is consumed on key up as well, matching KeyDown and KeyPress, so Enter is
                // handled in all three key events.
                e.Handled = true;
            }
        }

        private void tFcnDGF_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handling '\r' keeps the carriage return from reaching the text box.
            if (e.KeyChar == '\r')
                e.Handled = true;

            // Escape restores the DGF value held in Chip and selects it, discarding the edit.
            // Setting Text raises TextChanged, which revalidates and recolors the box.
            if (e.KeyChar == (char)Keys.Escape)
            {
                tFcnDGF.Text = Chip.APP_Color_Setup.DGF.ToString();
                tFcnDGF.SelectAll();
            }
        }

        private void bCellDemoInit_Click(object sender, EventArgs e)
        {
            // Chip is passed by ref, so the call can update the form's shared structure in place.
            mTCS3790_Sensor.API_APP_Init_Sensor(ref Chip, true, true);
        }

        private void cbDriver_Autogain_CheckedChanged(object sender, EventArgs e)
        {
            // These two handlers only change setup flags in Chip and write nothing to the device.
            // The flags take effect only through later calls that read Chip.
            Chip.APP_Color_Setup.Auto_Gain_Enable = cbDriver_Autogain.Checked;
        }

        private void cbDriver_Extend_Lux_CheckedChanged(object sender, EventArgs e)
        {
            Chip.APP_Color_Setup.Lux_Extend_Enable = cbDriver_Extend_Lux.Checked;
        }

        private void bIForce_Click(object sender, EventArgs e)
        {
            // These button handlers call HAL device methods directly, with no arguments and no
            // result check.
            mTCS3790_Sensor.HAL_Dev_IForce();
        }

        private void bPIClear_Click(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_PIClear();
        }

        private void bCIClear_Click(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_CIClear();
        }

        private void bAIClear_Click(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_AIClear();
        }

        private void cbAuxGAIN2X_CheckedChanged(object sender, EventArgs e)
        {
            // Each auxiliary check box passes its new checked state, with Chip by ref, to its own
            // matching setter.
            mTCS3790_Sensor.Set_GAIN2xB(ref Chip, cbAuxGAIN2X.Checked);
        }

        private void cbAuxALS2X_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.Set_ALS2xB(ref Chip, cbAuxALS2X.Checked);
        }

        private void cbAuxTemp_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.Set_TEMPB(ref Chip, cbAuxTemp.Checked);
        }

        private void cbAuxAGL_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.Set_AGLB(ref Chip, cbAuxAGL.Checked);
        }

        private void cbAuxLEDB_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.Set_LEDBB(ref Chip, cbAuxLEDB.Checked);
        }

        private void cbAuxASIEN_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.Set_ASIENB(ref Chip, cbAuxASIEN.Checked);
        }

        private void cbAuxPSIEN_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.Set_PSIENB(ref Chip, cbAuxPSIEN.Checked);
        }

        private void cbAuxPG2x_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.Set_PAG2xB(ref Chip, cbAuxPG2x.Checked);
        }

        private void draderex_Reg_Read()
        {
            // Reads 16 consecutive bytes starting at register 0xC0 into a 65-byte buffer. It then
            // lists offsets 0 to 12 and 15 by name; bytes 13 and 14 are read but not shown. Values
            // print in lowercase hex without padding, so 5 shows as 0x5.
            byte[] result = new byte[65];
            mTCS3790_Sensor.HAL_I2C_ReadRegBytes(0xC0, 16, result);
            tamsReg.Text = "SATEST = 0x" + result[0].ToString("x") + "\n\r";
            tamsReg.Text += "PASSWD = 0x" + result[1].ToString("x") + "\n\r";
            tamsReg.Text += "TEST1  = 0x" + result[2].ToString("x") + "\n\r";
            tamsReg.Text += "TEST2  = 0x" + result[3].ToString("x") + "\n\r";
            tamsReg.Text += "FUSE   = 0x" + result[4].ToString("x") + "\n\r";
            tamsReg.Text += "IACNT  = 0x" + result[5].ToString("x") + "\n\r";
            tamsReg.Text += "IPCNT  = 0x" + result[6].ToString("x") + "\n\r";
            tamsReg.Text += "TEST3  = 0x" + result[7].ToString("x") + "\n\r";
            tamsReg.Text += "AUTOZ  = 0x" + result[8].ToString("x") + "\n\r";
            tamsReg.Text += "OFFSC  = 0x" + result[9].ToString("x") + "\n\r";
            tamsReg.Text += "OFFSR  = 0x" + result[10].ToString("x") + "\n\r";
            tamsReg.Text += "OFFSG  = 0x" + result[11].ToString("x") + "\n\r";
            tamsReg.Text += "OFFSB  = 0x" + result[12].ToString("x") + "\n\r";
            tamsReg.Text += "STATE  = 0x" + result[15].ToString("x") + "\n\r";

        }

        private void cbams_BIT0_CheckedChanged(object sender, EventArgs e)
        {
            // Every bit box rewrites the register only while cbBitWrite_Enable is checked.
            // Otherwise bits can be set freely and written later with bams_Reg_Write_Click.
            if (cbBitWrite_Enable.Checked) draderex_BIT();
        }

        private void cbams_BIT1_CheckedChanged(object sender, EventArgs e)
        {
            if (cbBitWrite_Enable.Checked) draderex_BIT();
        }

        private void cbams_BIT2_CheckedChanged(object sender, EventArgs e)
        {
            if (cbBitWrite_Enable.Checked) draderex_BIT();
        }

        private void cbams_BIT3_CheckedChanged(object sender, EventArgs e)
        {
            if (cbBitWrite_Enable.Checked) draderex_BIT();
        }

        private void cbams_BIT4_CheckedChanged(object sender, EventArgs e)
        {
            if (cbBitWrite_Enable.Checked) draderex_BIT();
        }

        private void cbams_BIT5_CheckedChanged(object sender, EventArgs e)
        {
            if (cbBitWrite_Enable.Checked) draderex_BIT();
        }

        private void cbams_BIT6_CheckedChanged(object sender, EventArgs e)
        {
            if (cbBitWrite_Enable.Checked) draderex_BIT();
        }

        private void cbams_BIT7_CheckedChanged(object sender, EventArgs e)
        {
            if (cbBitWrite_Enable.Checked) draderex_BIT();
        }

        private void bams_Reg_Write_Click(object sender, EventArgs e)
        {
            // Writes regardless of cbBitWrite_Enable.
            draderex_BIT();
        }

        private void draderex_BIT()
        {
            Byte reg, value;

            // The register number is cast from the numeric control to a byte, so it must stay
            // within 0 to 255.
            reg = (byte)nams_Register.Value;
            // Packs the eight boxes into one byte, with BIT7 as the most significant bit. With
            // only BIT7 and BIT0 checked, the value is 0x81.
            value = (byte)(                (int)((cbams_BIT7.Checked) ? 1 : 0) << 7
                                          | (int)((cbams_BIT6.Checked) ? 1 : 0) << 6
                                          | (int)((cbams_BIT5.Checked) ? 1 : 0) << 5
                                          | (int)((cbams_BIT4.Checked) ? 1 : 0) << 4
                                          | (int)((cbams_BIT3.Checked) ? 1 : 0) << 3
                                          | (int)((cbams_BIT2.Checked) ? 1 : 0) << 2
                                          | (int)((cbams_BIT1.Checked) ? 1 : 0) << 1
                                          | (int)((cbams_BIT0.Checked) ? 1 : 0));

            // A single byte write; nothing is read back to confirm it.
            mTCS3790_Sensor.HAL_I2C_WriteRegByte(reg, value);
        }

        private void cbPoll_draderex_CheckedChanged(object sender, EventArgs e)
        {
            // Only stores the checked state in mPoll_draderex for the code that reads it.
            mPoll_draderex = cbPoll_draderex.Checked;
        }

        private void bReadMultiple_draderex_Click(object sender, EventArgs e)
        {

            Byte reg, msize;
            reg = (byte)nams_Register.Value;
            // The length comes from a numeric control cast to byte, and the loop prints exactly
            // msize bytes from the 65-byte buffer.
            msize = (byte)nReadMultipleLength_draderex.Value;
            Byte[] results = new Byte[65]; ;

            mTCS3790_Sensor.HAL_I2C_ReadRegBytes(reg, msize, results);

            tReadMultiple_draderex.Text = "";
            for (int i = 0; i < msize; i++)
            {
                tReadMultiple_draderex.Text += results[i].ToString("X2") + " ";
                // A line break follows index 15 only. With msize 20, the first line shows 16 bytes
                // and the second shows 4; bytes past 32 stay on the second line.
                if (i == 15) tReadMultiple_draderex.Text += "\n\r";
            }
        }

        private void bOpenScriptFile_Click(object sender, EventArgs e)
        {
            // It is assumed that each line is separated by a "\r\n" pair
            // The equivalent text in C style programming is "\n\r".
            ArrayList lines = new ArrayList();
            // Clearing first means a loaded file replaces the editor contents rather than
            // appending to them.
            rtbScript.Clear();
            // m_Util fills lines in place through the ref argument.
            m_Util.OpenReadFileLines(ref lines);
            // Get rid of empty lines
            lines = m_Util.RemoveLinesStart(' ', lines);
            // Get rid of lines that start with a '#' sign
            if (cbRemoveComments.Checked)
                lines = m_Util.RemoveLinesStart('#', lines);
            // The filtered lines go to the editor, where bRunScript_Click reads them.
            SetScriptLines(lines);
        }

        private ArrayList GetScriptLogLines()
        {
            // Copies the log box lines into an ArrayList, the type that
            // m_Util.Print_String_Array_TXT receives in bSaveScriptLog_Click.
            string[] thelines = rtbScriptLog.Lines;
            ArrayList somelines = new ArrayList();
            for (int i = 0; i < thelines.Length; i++)
                somelines.Add(thelines[i]);

            return somelines;
        }

        private void SetScriptLines(ArrayList lines)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                // Each line gets "\n" appended, so lines keep the order they had in the list.
                rtbScript.AppendText((string)lines[i] + "\n");
            }
            // Moving the caret to the end and scrolling keeps the last appended line in view.
            rtbScript.Select(rtbScript.TextLength, 0);
            rtbScript.ScrollToCaret();

        }

        /// <summary>
        /// Logs only calls with a read length of zero, and only while cbScriptLogWrites is checked.
        /// Each entry is "W " followed by the first wlen bytes in two-digit hex. For example, wlen
        /// 2 with data 0x80, 0x03 gives "W 80 03".
        /// </summary>
        private void ScriptLogI2Ce(byte wlen, byte rlen, byte[] data)
        {
            if (rlen != 0) return;

            if (!cbScriptLogWrites.Checked) return;

            // Added 11/18/13 to protect variable rtbScriptLog
            if (tabOutputScript.IsDisposed) return;

            rtbScriptLog.AppendText("W ");
            for (int i = 0; i < wlen; i++)
            {
                rtbScriptLog.AppendText(data[i].ToString("x2") + " ");
            }
            rtbScriptLog.AppendText("\n");
            // Scrolls to the end so the newest write stays visible.
            rtbScriptLog.Select(rtbScriptLog.TextLength, 0);
            rtbScriptLog.ScrollToCaret();
        }

        private void bRunScript_Click(object sender, EventArgs e)
        {
            // It is assumed that each line is separated by a "\r\n" pair
            string[] thelines = rtbScript.Lines;

            // Each editor line is converted by m_Util.WText2Bytes. Lines that give null or fewer
            // than two bytes are skipped. Each remaining line is sent as one write with read
            // length zero, in editor order.
            for (int i = 0; i < thelines.Length; i++)
            {
                byte[] data = m_Util.WText2Bytes(thelines[i]);

                if (data != null)
                    if (data.Length > 1)
                    {
                        mTCS3790_Sensor.API_I2C_WriteReadI2C((byte)data.Length, 0, data);
                    }
            }//end for i 
        }

        private void bClearScript_Click(object sender, EventArgs e)
        {
            rtbScript.Clear();
        }

        private void bSaveScriptLog_Click(object sender, EventArgs e)
        {
            ArrayList Lines = GetScriptLogLines();
            // A part name ABC gives the base name ABC_ScriptLog, which is passed to m_Util to
            // write.
            string basefilename = mTCS3790_Sensor.MB2_API.Active_Device.PartName + "_ScriptLog";
            m_Util.Print_String_Array_TXT(basefilename, Lines);
        }

        private void bClearScriptLog_Click(object sender, EventArgs e)
        {
            rtbScriptLog.Clear();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Show returns at once, so mLT_Config opens without blocking this form.
            mLT_Config.Show();
        }

        private void bLuxCoefLoad_Click(object sender, EventArgs e)
        {
            XElement LuxXML = null;
            OpenFileDialog OpenFile = new OpenFileDialog();
            OpenFile.DefaultExt = "xml";
            OpenFile.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            OpenFile.Multiselect = false;
            DialogResult dr = OpenFile.ShowDialog();

            if (dr == DialogResult.OK)
            {
                // The element names are the same ones bLuxCoefSave_Click writes. A missing element
                // throws partway through, leaving the boxes filled before it changed and running
                // none of the Set clicks below.
                LuxXML = XElement.Load(OpenFile.FileName);
                this.tbRCoef_R.Text = LuxXML.Element("r1c1").Value;
                this.tbRCoef_G.Text = LuxXML.Element("r1c2").Value;
                this.tbRCoef_B.Text = LuxXML.Element("r1c3").Value;
                this.tbGCoef_R.Text = LuxXML.Element("r2c1").Value;
                this.tbGCoef_G.Text = LuxXML.Element("r2c2").Value;
                this.tbGCoef_B.Text = LuxXML.Element("r2c3").Value;
                this.tbBCoef_R.Text = LuxXML.Element("r3c1").Value;
                this.tbBCoef_G.Text = LuxXML.Element("r3c2").Value;
                this.tbBCoef_B.Text = LuxXML.Element("r3c3").Value;

                this.tLuxMat_DGF.Text = LuxXML.Element("dgf").Value;

                this.tLuxMat_CCT_CoefA1.Text = LuxXML.Element("ccta1").Value;
                this.tLuxMat_CCT_CoefB1.Text = LuxXML.Element("cctb1").Value;
                this.tLuxMat_BR_Thresh.Text = LuxXML.Element("cctbr").Value;
                this.tLuxMat_CCT_CoefA2.Text = LuxXML.Element("ccta2").Value;
                this.tLuxMat_CCT_CoefB2.Text = LuxXML.Element("cctb2").Value;

                // Now update
                this.bCalc_Transform_Set.PerformClick();
                // The clicks run the Set handlers in this order (transform, then lux equation,
                // then CCT equation), so the loaded text is applied only through those handlers.
                this.bCalc_LuxEq_Set.PerformClick();
                this.bCalc_CCTEq_Set.PerformClick();
            }

            // The dialog is disposed whether or not a file was chosen, but not if loading throws.
            OpenFile.Dispose();
        }

        private void bLuxCoefSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog SaveFile = new SaveFileDialog();
            SaveFile.DefaultExt = "xml";
            SaveFile.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            SaveFile.OverwritePrompt = true;
            DialogResult dr = SaveFile.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // Saves the box text exactly as typed, without validation. The names give the row
                // and column of the 3x3 matrix: rows are the R, G and B coefficient groups, and
                // columns are their R, G and B boxes, so r2c3 is tbGCoef_B.
                XElement SaveXML = new XElement("luxcoef",
                            new XElement("r1c1", this.tbRCoef_R.Text),
                            new XElement("r1c2", this.tbRCoef_G.Text),
                            new XElement("r1c3", this.tbRCoef_B.Text),
                            new XElement("r2c1", this.tbGCoef_R.Text),
                            new XElement("r2c2", this.tbGCoef_G.Text),
                            new XElement("r2c3", this.tbGCoef_B.Text),
                            new XElement("r3c1", this.tbBCoef_R.Text),
                            new XElement("r3c2", this.tbBCoef_G.Text),
                            new XElement("r3c3", this.tbBCoef_B.Text),

                            new XElement("dgf", this.tLuxMat_DGF.Text),

                            new XElement("ccta1", this.tLuxMat_CCT_CoefA1.Text),
                            new XElement("cctb1", this.tLuxMat_CCT_CoefB1.Text),
                            new XElement("cctbr", this.tLuxMat_BR_Thresh.Text),
                            new XElement("ccta2", this.tLuxMat_CCT_CoefA2.Text),
                            new XElement("cctb2", this.tLuxMat_CCT_CoefB2.Text)
                            );
                SaveXML.Save(SaveFile.FileName);
            }
            // The dialog is disposed whether or not the user confirmed.
            SaveFile.Dispose();
        }

        private void bSample1000_Click(object sender, EventArgs e)
        {
            // timer1 stays off during the burst and is re-enabled only after the log is saved; an
            // exception in between leaves it off.
            timer1.Enabled = false;
            Reset_Log();
            m_Log_Enable = true;
            mTCS3790_Sensor.Init_Sensor_Fast(ref Chip);
            // All 1000 passes run on the UI thread, so the form does not respond until
            // Save_Log_Data returns. Each pass calls Do_Log before fetching the next 8 data bytes
            // into Chip.Device.
            for (int i = 0; i < 1000; i++)
            {
                Do_Log();
                mTCS3790_Sensor.HAL_Dev_Get_DATA_8bytes(ref Chip.Device);
            }
            Save_Log_Data("Sample1000");
            timer1.Enabled = true;
        }

        private void bLED_On1_Click(object sender, EventArgs e)
        {
            // LED_On1_Run and LED_On1_Start record the run length and start time for the code that
            // reads them. The drive current and the two raw register writes follow.
            LED_On1_Run = 1000;
            LED_On1_Start = DateTime.Now;
            mTCS3790_Sensor.HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, 100);
            mTCS3790_Sensor.HAL_I2C_WriteRegByte(0xC1, 0x33);
            mTCS3790_Sensor.HAL_I2C_WriteRegByte(0xC3, 0x02);
        }

        private void bProx2Clear_Click(object sender, EventArgs e)
        {
            // Toggles bit 7 (0x80) of register 0xC0 by writing a whole byte: 0x80 when the bit was
            // clear, 0 when it was set. All other bits in 0xC0 end up cleared either way. The
            // fixed write to 0xC1 happens before the toggle, and the button text names the next
            // action.
            byte csel_2_t = mTCS3790_Sensor.HAL_I2C_ReadRegByte(0xC0);
            mTCS3790_Sensor.HAL_I2C_WriteRegByte(0xC1, 0x33);

            if ((csel_2_t & 0x80) == 0)
            {
                mTCS3790_Sensor.HAL_I2C_WriteRegByte(0xC0, 0x80);

                bProx2Clear.Text = "Clear to Clear";
            }
            else
            {
                mTCS3790_Sensor.HAL_I2C_WriteRegByte(0xC0, 0);

                bProx2Clear.Text = "Prox to Clear";
            }

        }

        private void bClear_or_IR_Click(object sender, EventArgs e)
        {
            byte csel_2_t = mTCS3790_Sensor.HAL_I2C_ReadRegByte(0xC0);
            if ((csel_2_t & 0x80) == 0)
            {
                this.txtFcnChC.Text = "IR";
                this.bClear_or_IR.Text = "Clear";
                // Sets only bit 7 and keeps the other bits: 0x05 becomes 0x85.
                mTCS3790_Sensor.HAL_I2C_WriteRegByte(0xC0, (byte)(0x80 | csel_2_t));
                gbColorLux.BackColor = Color.LightGray;
            }
            else
            {
                this.txtFcnChC.Text = "Clear";
                this.bClear_or_IR.Text = "IR";
                // 127 (0x7F) clears only bit 7, so 0x85 goes back to 0x05. The labels and the
                // group box color follow the new state in both branches.
                mTCS3790_Sensor.HAL_I2C_WriteRegByte(0xC0, (byte)((127) & csel_2_t));
                gbColorLux.BackColor = Color.Transparent;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, and the base class is disposed
            // in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
