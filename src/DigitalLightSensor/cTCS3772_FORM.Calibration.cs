/*
 * Ties the calibration and engineering controls of the sensor form to register reads and writes
 * through mTCS3772_Sensor. One group scans test register 0: Set_NanoFunction and Set_NanoStructure
 * wrap each masked write between Set_Test_Mode and Set_User_Mode, and the m_TestA_* counters move
 * the structure value forward as Do_TestA_Scan is called repeatedly. Other handlers edit, save and
 * load lux coefficients as XML, check the DGF text box, and edit and replay I2C write scripts. A
 * proximity characterization flow moves through three button states (free air, glass, commit). It
 * collects CSV rows in the shared data list and writes them to filename only on commit.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml;
using System.Xml.Linq;


using LabJack.LabJackUD;

namespace DigitalLightSensor
{
    public partial class cTCS3772_FORM : System.Windows.Forms.Form, IChildClosing
    {
        private void cbTestA_B1_CheckedChanged(object sender, EventArgs e)
        {
            // Mask value 2 selects bit 1; the B0 handler below passes 1 for bit 0.
            TestA_Mask(cbTestA_B1.Checked, 2);
        }

        private void cbTestA_B0_CheckedChanged(object sender, EventArgs e)
        {
            TestA_Mask(cbTestA_B0.Checked, 1);
        }
        private void cbNanoFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            Set_NanoFunction((byte)cbNanoFunction.SelectedIndex);
        }
        /// <summary>
        /// Puts the function number into the top three bits of register 0 and leaves the low five
        /// bits as they were. For example, function 3 gives 3 &lt;&lt; 5 = 0x60, written under mask
        /// 0xE0. The byte cast drops anything above bit 7, so function 9 (288) becomes 0x20. The
        /// byte returned by the masked write is passed on to Sync_TestA_Bits.
        /// </summary>
        private void Set_NanoFunction(byte function)
        {
            mTCS3772_Sensor.Set_Test_Mode();
            byte newData = (byte)(function << 5);
            byte data = mTCS3772_Sensor.HAL_I2C_WriteRegByte_Mask(0, 0xE0, newData);
            mTCS3772_Sensor.Set_User_Mode();
            Sync_TestA_Bits(data);
        }
        private void cbNanoStructure_SelectedIndexChanged(object sender, EventArgs e)
        {
            Set_NanoStructure((byte)cbNanoStructure.SelectedIndex);
        }
        /// <summary>
        /// Writes the structure number into the low five bits of register 0 under mask 0x1F and
        /// leaves the function bits alone. Values above 31 wrap; for example, 33 &amp; 0x1F = 1.
        /// </summary>
        private void Set_NanoStructure(byte structure)
        {
            mTCS3772_Sensor.Set_Test_Mode();
            byte newData = (byte)(structure & 0x1F);
            byte data = mTCS3772_Sensor.HAL_I2C_WriteRegByte_Mask(0, 0x1F, newData);
            mTCS3772_Sensor.Set_User_Mode();
            Sync_TestA_Bits(data);
        }
        /// <summary>
        /// Register 0 is read between Set_Test_Mode and Set_User_Mode, the same way the setters
        /// write it, so the sensor is back in user mode when this returns.
        /// </summary>
        private byte Get_TestA()
        { 
            mTCS3772_Sensor.Set_Test_Mode();
            byte data = mTCS3772_Sensor.HAL_I2C_ReadRegByte(0);
            mTCS3772_Sensor.Set_User_Mode();
            return data;
        }
        /// <summary>
        /// Acts as a start/stop toggle. While a scan is running, the click only calls
        /// Clear_All_Tests. Otherwise it reads first, last and samples from the combo boxes, starts
        /// logging if it is off, and resets the scan to the first structure.
        /// </summary>
        private void bTestA_Start_Click(object sender, EventArgs e)
        {
            if (m_TestA_Scan_Test)
            {
                Clear_All_Tests();
            }
            else
            {
                Clear_All_Tests();
                m_TestA_Scan_First = m_Util.Convert2Int32(cbTestA_First.Text);
                m_TestA_Scan_Last = m_Util.Convert2Int32(cbTestA_Last.Text);
                m_TestA_Scan_Samples = m_Util.Convert2Int32(cbTestA_Samples.Text);
                if (!m_Log_Enable) toggleStartStopBtn();
                byte data = Get_TestA();
                // data >> 5 gives the function bits. When they are 0, function 1 is selected so
                // that the scan runs with a nonzero function.
                if ((data >> 5) == 0) Set_NanoFunction(1);
                Next_TestA_Test(true);
                m_TestA_Scan_Test = true;
                nTestA_Running.Text   = "Running";
                nData.Text = m_TestA_Scan_Count.ToString();
            }
        }
        /// <summary>
        /// Called once per sample. When Next_TestA_Test reports that the last structure is done,
        /// both the logging flag and the scan flag are cleared, and the status text asks the user
        /// to save.
        /// </summary>
        private void Do_TestA_Scan()
        {
            if (Next_TestA_Test(false)) return;
            m_Log_Enable = false;
            m_TestA_Scan_Test = false;
            nTestA_Running.Text = "Click Log to Save Data";
        }
        /// <summary>
        /// With reset true, this sets the scan to m_TestA_Scan_First and writes that structure.
        /// Otherwise it counts one sample and, after m_TestA_Scan_Samples calls, moves to the next
        /// structure. Example with first=2, last=3, samples=4: calls 1-3 stay on 2, call 4 writes
        /// 3, and call 8 pushes the count to 4 and returns false. With samples of 0 or less, every
        /// call advances.
        /// </summary>
        private bool Next_TestA_Test(bool reset)
        { 
            if( reset )
            { 
                m_TestA_Scan_Count  = m_TestA_Scan_First;
                m_TestA_Sample_Count = 0;
                Set_NanoStructure((byte)m_TestA_Scan_Count);
                return true;
            }
            m_TestA_Sample_Count++;
            if (m_TestA_Sample_Count >= m_TestA_Scan_Samples)
            {
                m_TestA_Sample_Count = 0;
                m_TestA_Scan_Count++;
                // Returns before the structure write, so the last written structure stays set and
                // nData keeps showing the last scanned value.
                if (m_TestA_Scan_Count > m_TestA_Scan_Last) return false;
                nData.Text = m_TestA_Scan_Count.ToString();
                Set_NanoStructure((byte)m_TestA_Scan_Count);
            }
            return true; 
        }
        ////////////////////////////////////////////////////////////////////////
        private void bClearPasswords_Click(object sender, EventArgs e)
        {
            mTCS3772_Sensor.LinkedList_Erase_Device_Passwords();
        }
        private void bClearAll_Click(object sender, EventArgs e)
        {
            mTCS3772_Sensor.LinkedList_Erase_Device_All();
        }
        private void bRead_EEPROM_Click(object sender, EventArgs e)
        {
            tDevicePasswords.Text = mTCS3772_Sensor.LinkedList_Get_Device_Passwords();
        }
        /// <summary>
        /// Starts the pulse-distance test. Any running one is stopped first, ALS time is set to 1,
        /// m_Distance_Set starts at 0, and the status text is shown. The actuator is stepped before
        /// m_Pulse_Distance_Test is set, and the prox power and rDiode are reset before the log is
        /// reset.
        /// </summary>
        private void bLAAutoTest_Click(object sender, EventArgs e)
        {
            if (m_Pulse_Distance_Test) Clear_All_Tests();
            mTCS3772_Sensor.APP_DEV_Set_ALS_Time_us(ref Chip, 1);
            m_Distance_Set = 0;
            txtProx_Test.Text = 0 + "mm";
            txtProx_Test2.Text = "Automation commencing...";
            // Repaints the active form so the new status text is visible before StepLinearActuator
            // runs.
            Form.ActiveForm.Update();
            LinAct.StepLinearActuator();
            nComments.Text = mDemo_Flags.Seq_Num.ToString();

            m_Pulse_Distance_Test   = true;
            nData.Text = m_Distance_Set.ToString("0.##");
            mTCS3772_Sensor.Next_Prox_Power2(ref Chip, true);
            mTCS3772_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.Device, 0);
            Reset_Log(false);
        }
        private void bLAStop_Click(object sender, EventArgs e)
        {
            m_Distance_Set = 150;
            Next_Distance(true);
        }
        /// <summary>
        /// Shows LuxAsker with the label's Tag as the prompt and its current text as the starting
        /// value. The ref field and the label change only when the dialog returns OK and the text
        /// parses as a double. Cancel or a bad number leaves both unchanged.
        /// </summary>
        private void GetLuxFactor(Label lab, ref double result) 
        {
            LuxAsker.Description = (string)lab.Tag;
            LuxAsker.Result = lab.Text;
            double testit;
            DialogResult rc = LuxAsker.ShowDialog();
            if( rc == DialogResult.OK )
            if( double.TryParse( LuxAsker.Result, out testit) )
            {
                result = testit;
                lab.Text = result.ToString();
            }
        }
        private void lLuxConst_DoubleClick(object sender, EventArgs e)
        {
            GetLuxFactor(lLuxConst, ref mLuxConst);
        }

        private void lClrFactor_DoubleClick(object sender, EventArgs e)
        {
            GetLuxFactor(lClrFactor, ref mClearFactor);
        } 

        private void lRedFactor_DoubleClick(object sender, EventArgs e)
        {
            GetLuxFactor(lRedFactor, ref mRedFactor);
        }

        private void lGreenFactor_DoubleClick(object sender, EventArgs e)
        {
            GetLuxFactor(lGreenFactor, ref mGreenFactor);
        }

        private void lBlueFactor_DoubleClick(object sender, EventArgs e)
        {
            GetLuxFactor(lBlueFactor, ref mBlueFactor);
        }

        /// <summary>
        /// Stores the five lux factors rounded to two decimals, so 1.2345 is saved as "1.23". The
        /// file name has no directory, so it resolves against the process's current directory, as
        /// does the load below.
        /// </summary>
        private void bSaveNewLuxCoef_Click(object sender, EventArgs e)
        {
            XElement xx = new XElement("root",
                new XElement("LuxConstant", mLuxConst.ToString("F2")),
                new XElement("ClearFactor", mClearFactor.ToString("F2")),
                new XElement("RedFactor", mRedFactor.ToString("F2")),
                new XElement("GreenFactor", mGreenFactor.ToString("F2")),
                new XElement("BlueFactor", mBlueFactor.ToString("F2"))
);
            xx.Save("newxml.xml");
        }

        /// <summary>
        /// Ignores any DTD and sets no resolver, so the XML is read without fetching external
        /// entities. The reader is disposed after XElement.Load has copied the tree.
        /// </summary>
        private XElement LoadXmlNoDtd(string path)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(path, settings))
            {
                return XElement.Load(reader);
            }
        }

        /// <summary>
        /// The fields are assigned one after another. If an element is missing or does not parse,
        /// the exception leaves the fields before it updated and all five labels unchanged.
        /// </summary>
        private void bLoadNewLuxCoef_Click(object sender, EventArgs e)
        {
            XElement xx = LoadXmlNoDtd("newxml.xml");
            mLuxConst = double.Parse(xx.Element("LuxConstant").Value);
            mClearFactor = double.Parse(xx.Element("ClearFactor").Value);
            mRedFactor = double.Parse(xx.Element("RedFactor").Value);
            mGreenFactor = double.Parse(xx.Element("GreenFactor").Value);
            mBlueFactor = double.Parse(xx.Element("BlueFactor").Value);

            // The labels are refreshed only after all five values have parsed, and they show the
            // same two-decimal format the save uses.
            lLuxConst.Text = mLuxConst.ToString("F2");
            lClrFactor.Text = mClearFactor.ToString("F2");
            lRedFactor.Text = mRedFactor.ToString("F2");
            lGreenFactor.Text = mGreenFactor.ToString("F2");
            lBlueFactor.Text = mBlueFactor.ToString("F2");
        }

        private void lGPrimeFactor_DoubleClick(object sender, EventArgs e)
        {
            GetLuxFactor(lGPrimeFactor, ref mGPrimeFactor);
        }
        /// <summary>
        /// Returns the typed DGF, or -1.0 when the text does not convert or is negative, and
        /// colours the box yellow in that case. For example, "abc" gives -1.0 with a yellow box,
        /// and "12.7" gives 12.7 with the normal window colour.
        /// </summary>
        private double ValidateDGF()
        {
            double dgf;
            Color ccc = SystemColors.Window;
            try
            {
                dgf = Convert.ToDouble(tFcnDGF.Text);
                if (dgf < 0.0)
                {
                    dgf = -1.0;
                    ccc = Color.Yellow;
                }
            }
            catch
            {
                dgf = -1.0;
                ccc = Color.Yellow;
            }
            tFcnDGF.BackColor = ccc;
            return dgf;
        }
        private void tFcnDGF2_TextChanged(object sender, EventArgs e)
        {
            // Only recolours the box as the user types; the value is not applied here.
            double dgf = ValidateDGF();
        }

        private void tFcnDGF2_Validating(object sender, CancelEventArgs e)
        {
            // The int cast truncates, so 12.7 applies 12 and 0.5 applies 0. An invalid entry
            // returns -1 and cancels validation, which keeps focus in the box.
            int dgf = (int)ValidateDGF();
            if (dgf >= 0)
                mTCS3772_Sensor.API_APP_Set_DGF(ref Chip, dgf);
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Enter applies a valid DGF at once without waiting for validation; an invalid value is
        /// simply not applied here.
        /// </summary>
        private void tFcnDGF_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int dgf = (int)ValidateDGF();
                if (dgf >= 0)
                    mTCS3772_Sensor.API_APP_Set_DGF(ref Chip, dgf);
                e.Handled = true;
            }
        }
        private void tFcnDGF_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Enter is swallowed here as well as in KeyDown. Escape replaces the text with the DGF
        /// already stored in Chip.APP_Color_Setup and selects it for retyping.
        /// </summary>
        private void tFcnDGF_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) e.Handled = true;
            if (e.KeyChar == (char)Keys.Escape)
            {
                tFcnDGF.Text = Chip.APP_Color_Setup.DGF.ToString();
                tFcnDGF.SelectAll();
            }
        }
        private void bCellDemoInit_Click(object sender, EventArgs e)
        {
            mTCS3772_Sensor.API_APP_Init_Sensor(ref Chip, true, true);
        }

        private void cbDriver_Autogain_CheckedChanged(object sender, EventArgs e)
        {
            Chip.APP_Color_Setup.Auto_Gain_Enable = cbDriver_Autogain.Checked;
        }

        private void cbDriver_Extend_Lux_CheckedChanged(object sender, EventArgs e)
        {
            Chip.APP_Color_Setup.Lux_Extend_Enable = cbDriver_Extend_Lux.Checked;
        }

        /// <summary>
        /// The script box is cleared first, then filled with the file's lines. Lines starting with
        /// a space are always dropped, and lines starting with '#' are dropped only when
        /// cbRemoveComments is checked.
        /// </summary>
        private void bOpenScriptFile_Click(object sender, EventArgs e)
        {
            ArrayList results = new ArrayList();
            rtbScript.Clear();
            m_Util.OpenReadFileLines(ref results);
            results = m_Util.RemoveLinesStart(' ', results);
            if (cbRemoveComments.Checked) results = m_Util.RemoveLinesStart('#', results);
            SetScriptLines(results);
        }
        /// <summary>
        /// Copies the log box lines into an ArrayList, the form Print_String_Array_TXT takes.
        /// </summary>
        private ArrayList GetScriptLogLines()
        {
            string[] rr = rtbScriptLog.Lines;
            ArrayList result = new ArrayList();
            for (int i = 0; i < rr.Length; i++)
            {
                result.Add(rr[i]);
            }
            return result;
        }
        /// <summary>
        /// Appends each line with "\n" and then moves the caret to the end and scrolls there, so
        /// the last line is visible.
        /// </summary>
        private void SetScriptLines(ArrayList lines)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string x = (string)lines[i];
                rtbScript.AppendText(x + "\n");
            }
            rtbScript.Select(rtbScript.TextLength, 0);
            rtbScript.ScrollToCaret();
        }
        /// <summary>
        /// Logs only pure writes (rlen 0), and only when cbScriptLogWrites is checked and the
        /// output tab still exists. Each of the first wlen bytes is written as two lowercase hex
        /// digits; for example, wlen 2 with 0x80, 0x03 gives "W 80 03 ".
        /// </summary>
        private void ScriptLogI2Ce(byte wlen, byte rlen, byte[] data)
        {
            if( rlen != 0 ) return;
            if (!cbScriptLogWrites.Checked) return;
            if (tabOutputScript.IsDisposed) return;
            rtbScriptLog.AppendText("W ");
            for (int i = 0; i < wlen; i++)
            {
                rtbScriptLog.AppendText(data[i].ToString("x2") + " ");
            }
            rtbScriptLog.AppendText("\n");
            rtbScriptLog.Select(rtbScriptLog.TextLength, 0);
            rtbScriptLog.ScrollToCaret();
        }
        /// <summary>
        /// Each script line is turned into bytes by WText2Bytes. Lines that give null or a single
        /// byte are skipped. The first byte must be 0x80 or higher, or a message is shown instead
        /// of the write. Accepted lines are sent in order as one write with read length 0.
        /// </summary>
        private void bRunScript_Click(object sender, EventArgs e)
        {
            string[] x = rtbScript.Lines;
            byte[] wdata;
            for (int i = 0; i < x.Length; i++)
            {
                wdata = m_Util.WText2Bytes(x[i]);
                if (wdata != null)
                if (wdata.Length > 1)
                {
                    if( wdata[0] >= 128 )
                    mTCS3772_Sensor.API_I2C_WriteReadI2C((byte)wdata.Length,
                                                         0,
                                                         wdata);
                    else MessageBox.Show("Cannot write to address < 0x80");
                }
            }
        }
        private void bClearScript_Click(object sender, EventArgs e)
        {
            rtbScript.Clear();
        }
        private void bSaveScriptLog_Click(object sender, EventArgs e)
        {
            ArrayList lines = GetScriptLogLines();
            // The file prefix is the active device's part name followed by "_ScriptLog".
            string PrefixFile  = mTCS3772_Sensor.MB2_API.Active_Device.PartName + "_ScriptLog";
            m_Util.Print_String_Array_TXT(PrefixFile, lines);
        }
        private void bClearScriptLog_Click(object sender, EventArgs e)
        {
            rtbScriptLog.Clear();
        }

        /// <summary>
        /// Finds the control kind by looking for ".ComboBox" in its ToString text. For a ComboBox
        /// it returns the selected item's text, or the typed Text when nothing is selected (index
        /// -1). A ListBox or any other object gives "".
        /// </summary>
        public string getSelectedItemFromControlCollection(object collectionObject)
        {
            if (collectionObject == null) return "";

            string collectionObjectType = collectionObject.ToString();

            if (collectionObjectType.Contains(".ComboBox"))
            {
                System.Windows.Forms.ComboBox tempComboBox = new System.Windows.Forms.ComboBox();
                tempComboBox = (System.Windows.Forms.ComboBox)collectionObject;
                int index = tempComboBox.SelectedIndex;
                if (index == -1)
                {
                    string result = tempComboBox.Text;
                    return result;
                }
                else
                    return tempComboBox.Items[index].ToString();
            }
            else
            if (collectionObjectType.Contains(".ListBox"))
            {
                System.Windows.Forms.ListBox tempListbox = new ListBox();
            }

            return "";
        }

        /// <summary>
        /// Each item goes through addItemToControlCollection, so items whose text is already
        /// present in a ComboBox are skipped.
        /// </summary>
        public void addItemsToControlCollection(object collectionObject, string[] newItems)
        {
            //use .ToString & .Contains for this object type (i.e. ComboBox, Textbox, etc..)
            if (collectionObject == null) return;
            if (newItems == null) return;
            for (int i = 0; i < newItems.Length; i++)
                addItemToControlCollection(collectionObject, newItems[i]);
        }

        /// <summary>
        /// Adds Item to a ComboBox when no existing entry's text matches it, then selects the entry
        /// that matches. Count + 1 marks "not found", and when text is repeated the last match
        /// wins. Example: items {"A","B"} and Item "C": the marker is 3, "C" is added, and the
        /// second search selects index 2.
        /// </summary>
        public void setItemToBeSelectedInControlCollection(object collectionObject, string Item)
        {
            //use .ToString & .Contains for this object type (i.e. ComboBox, Textbox, etc..)
            if (collectionObject == null) return;
            if (Item == null) return;

            string collectionObjectType = collectionObject.ToString();
            int collectionSize;

            if (collectionObjectType.Contains(".ComboBox"))
            {
                System.Windows.Forms.ComboBox tempComboBox = new System.Windows.Forms.ComboBox();
                string[] listItemAlreadyAdded;
                int itemAlreadyAddedindex = 0;

                tempComboBox = (System.Windows.Forms.ComboBox)collectionObject;
                collectionSize = tempComboBox.Items.Count;
                listItemAlreadyAdded = new string[collectionSize];
                for (int i = 0; i < tempComboBox.Items.Count; i++)
                    listItemAlreadyAdded[i] = tempComboBox.Items[i].ToString();

                itemAlreadyAddedindex = tempComboBox.Items.Count + 1;
                for (int i = 0; i < tempComboBox.Items.Count; i++)
                {
                    if (listItemAlreadyAdded[i] == Item)
                        itemAlreadyAddedindex = i;
                }

                if (itemAlreadyAddedindex == tempComboBox.Items.Count + 1)
                    //adding a brand new entry
                    tempComboBox.Items.Add(Item);

                string[] lisItem = new string[tempComboBox.Items.Count];
                for (int i = 0; i < lisItem.Length; i++)
                    lisItem[i] = tempComboBox.Items[i].ToString();

                // The search runs again because Count may have grown, so the marker must be
                // rebuilt from the new Count.
                itemAlreadyAddedindex = tempComboBox.Items.Count + 1;
                for (int i = 0; i < tempComboBox.Items.Count; i++)
                {
                    if (lisItem[i] == Item)
                        itemAlreadyAddedindex = i;
                }

                tempComboBox.SelectedIndex = itemAlreadyAddedindex;
                tempComboBox.SelectedItem = Item;
                tempComboBox.Text = Item;
            }
            else
            if (collectionObjectType.Contains(".ListBox"))
            {
                System.Windows.Forms.ListBox tempListbox = new ListBox();
            }
        }

        /// <summary>
        /// Adds newItem to a ComboBox only when no existing item's ToString text equals it, using
        /// Count + 1 as the "not found" marker. ListBox and other controls are left unchanged.
        /// </summary>
        public void addItemToControlCollection(object collectionObject, string newItem)
        {
            //check if list exists
            if (collectionObject == null) return;
            //check for valid entry to be added
            if (newItem == null) return;


            string collectionObjectType = collectionObject.ToString();
            int collectionSize;

            if (collectionObjectType.Contains(".ComboBox"))
            {
                System.Windows.Forms.ComboBox tempComboBox = new System.Windows.Forms.ComboBox();
                string[] listItemAlreadyAdded;
                int itemAlreadyAddedindex = 0;

                tempComboBox = (System.Windows.Forms.ComboBox)collectionObject;
                collectionSize = tempComboBox.Items.Count;
                listItemAlreadyAdded = new string[collectionSize];
                for (int i = 0; i < tempComboBox.Items.Count; i++)
                    listItemAlreadyAdded[i] = tempComboBox.Items[i].ToString();

                itemAlreadyAddedindex = tempComboBox.Items.Count + 1;
                for (int i = 0; i < tempComboBox.Items.Count; i++)
                {
                    if (listItemAlreadyAdded[i] == newItem)
                        itemAlreadyAddedindex = i;
                }

                if (itemAlreadyAddedindex == tempComboBox.Items.Count + 1)
                    tempComboBox.Items.Add(newItem);
            }
            else
            if (collectionObjectType.Contains(".ListBox"))
            {
                System.Windows.Forms.ListBox tempListbox = new ListBox();
            }
            
        }
        private int Convert2Int( byte input)
        { 
            int output = Convert.ToInt32(input);
            return output;
        }
        /// <summary>
        /// Returns -1 when conversion throws, so a typed "-1" and bad text give the same result. A
        /// null string converts to 0.
        /// </summary>
        private int Convert2Int(string input)
        {
            try
            {
                int output = Convert.ToInt32(input);
                return output;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Clamps to the byte range before converting: 300 becomes 255 and -5 becomes 0.
        /// </summary>
        private byte Convert2Byte(int input)
        {
            if (input > (int)0xFF) return 255;
            else if (input < 0) return 0;
            byte output = Convert.ToByte(input);
            return output;
        }

        /// <summary>
        /// Verify the incoming string is an ASCII representation of a valid whole
        /// number greater or equal to "min" and less than or equal to "max".
        /// </summary>
        private bool ValidateIntInBase10(string input_s, int min, int max)
        {
            int input_i = 0;
            try
            {
                // Convert.ToInt32 returns 0 for a null string, so null passes whenever 0 lies
                // between min and max.
                input_i = Convert.ToInt32(input_s);
            }
            catch
            {
                return false;
            }
            if (input_i < min) return false;
            if (input_i > max) return false;
            return true;
        }

        /// <summary>
        /// Verify the incoming string is an ASCII representation of a valid whole
        /// number.
        /// </summary>
        private bool ValidateIntInBase10(string input_s)
        {
            try
            {
                // A null string also passes here, because it converts to 0 without throwing.
                int input_i = Convert.ToInt32(input_s);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Verify the incoming string is an ASCII representation of a valid UPCA-Code.
        /// </summary>
        private bool ValidateUPC_ADigits(string digits)
        {
            // A new cBarcode is created for every check.
            cBarcode barcode = new cBarcode();
            return barcode.testForValidUPC_ACode(digits);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            mLT_Config.Show();
        }

        /// <summary>
        /// Reads a 3x3 matrix whose elements are named r{row}c{column}. Rows 1-3 go to the R, G and
        /// B coefficient boxes, and columns 1-3 go to their R, G and B fields. Then dgf, ccta and
        /// cctb are read. Cancelling the dialog leaves every box unchanged.
        /// </summary>
        private void bLuxCoefLoad_Click(object sender, EventArgs e)
        {
            XElement xx = null;
            OpenFileDialog fd = new OpenFileDialog();
            fd.DefaultExt = "xml";
            fd.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            fd.Multiselect = false;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                xx = LoadXmlNoDtd(fd.FileName);
                tbRCoef_R.Text = xx.Element("r1c1").Value;
                tbRCoef_G.Text = xx.Element("r1c2").Value;
                tbRCoef_B.Text = xx.Element("r1c3").Value;

                tbGCoef_R.Text = xx.Element("r2c1").Value;
                tbGCoef_G.Text = xx.Element("r2c2").Value;
                tbGCoef_B.Text = xx.Element("r2c3").Value;

                tbBCoef_R.Text = xx.Element("r3c1").Value;
                tbBCoef_G.Text = xx.Element("r3c2").Value;
                tbBCoef_B.Text = xx.Element("r3c3").Value;

                tLuxMat_DGF.Text = xx.Element("dgf").Value;
                tLuxMat_CCT_CoefA.Text = xx.Element("ccta").Value;
                tLuxMat_CCT_CoefB.Text = xx.Element("cctb").Value;


                // The three Set buttons are clicked in code so the loaded text is applied: first
                // the transform, then the lux equation, then the CCT equation.
                bCalc_Transform_Set.PerformClick();
                bCalc_LuxEq_Set.PerformClick();
                bCalc_CCTEq_Set.PerformClick();
            }
            fd.Dispose();
        }

        private void bLuxCoefSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.DefaultExt = "xml";
            save.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            save.OverwritePrompt = true;
            if (save.ShowDialog() == DialogResult.OK)
            {
                // Uses the same element names that bLuxCoefLoad_Click reads, so a saved file loads
                // back into the same boxes.
                XElement xx = new XElement("luxcoef",
                    new XElement("r1c1", tbRCoef_R.Text),
                    new XElement("r1c2", tbRCoef_G.Text),
                    new XElement("r1c3", tbRCoef_B.Text),
                    new XElement("r2c1", tbGCoef_R.Text),
                    new XElement("r2c2", tbGCoef_G.Text),
                    new XElement("r2c3", tbGCoef_B.Text),
                    new XElement("r3c1", tbBCoef_R.Text),
                    new XElement("r3c2", tbBCoef_G.Text),
                    new XElement("r3c3", tbBCoef_B.Text),
                    new XElement("dgf", tLuxMat_DGF.Text),
                    new XElement("ccta", tLuxMat_CCT_CoefA.Text),
                    new XElement("cctb", tLuxMat_CCT_CoefB.Text)
                    );
                xx.Save(save.FileName);
            }
            save.Dispose();
        }

        private void bSample1000_Click(object sender, EventArgs e)
        {
            // timer1 stays off for the whole 1000-pass loop and is turned back on only after the
            // log has been saved.
            timer1.Enabled = false;
            Reset_Log();
            m_Log_Enable = true;
            mTCS3772_Sensor.Init_Sensor_Fast(ref Chip);
            for (int i = 0; i < 1000; i++)
            {
                Do_Log();
                mTCS3772_Sensor.HAL_Dev_Get_DATA_8bytes(ref Chip.Device);
            }
            Save_Log_Data("Sample1000");
            timer1.Enabled = true;
        }

        private void bLED_On1_Click(object sender, EventArgs e)
        {
            // Sets the prox drive to 100 mA before writing 0x33 to 0xC1 and then 0x02 to 0xC3.
            LED_On1_Run = 1000;
            LED_On1_Start = DateTime.Now;
            mTCS3772_Sensor.HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, 100);
            mTCS3772_Sensor.HAL_I2C_WriteRegByte(0xC1, 0x33);
            mTCS3772_Sensor.HAL_I2C_WriteRegByte(0xC3, 0x02);

        }

        /// <summary>
        /// Flips bit 7 of register 0xC0, after writing 0x33 to 0xC1 in between. The whole byte is
        /// written, so the other bits of 0xC0 become 0; for example, a read of 0x85 leads to a
        /// write of 0x00. The button text then names the next action.
        /// </summary>
        private void bProx2Clear_Click(object sender, EventArgs e)
        {
            byte step1_data = mTCS3772_Sensor.HAL_I2C_ReadRegByte(0xC0);   // !!!test mode
            mTCS3772_Sensor.HAL_I2C_WriteRegByte(0xC1, 0x33);             // !!!test mode
            if ((step1_data & 0x80) == 0x00)
            {
                mTCS3772_Sensor.HAL_I2C_WriteRegByte(0xC0, 0x80);   //!!!test mode
                bProx2Clear.Text = "Clear to Clear";
            }
            else
            {
                mTCS3772_Sensor.HAL_I2C_WriteRegByte(0xC0, 0x00);   //!!! test mode
                bProx2Clear.Text = "Prox to Clear";
            }
        }

        private void b_proxCharFreeAir_Click(object sender, EventArgs e)
        {
            //variable error checking
            bool NFE = true;
            int datapoints = ctools.string_to_int(ref NFE, t_proxCharNumDatapoints.Text, 10);
            // Only the upper limit is checked here; a count of 0 or less gives an empty sample
            // loop.
            if (datapoints > 32) { MessageBox.Show("Error.  32 samples is maximum possible value"); return; }

            // buttonEnable first sets all three labels to red WAIT and disables all four buttons,
            // so nothing can be clicked while the test runs.
            buttonEnable(0);

            //create file if necessary
            if (filename == "") { if (!ctools.File_createFile_CSV(ref filename)) { buttonEnable(FREE_AIR_GAP_BUTTON_READY); return; } }

            //write file header if necessary
            string header;
            // The header is written once for each form instance. It goes through the shared data
            // list, which is cleared right after the append, so data holds only the header at this
            // point.
            if (!fileHeaderIsSet)
            {
                header = "UNIT,SAMPLE,GAP(mm),PPLUSEr,PDRIVE(mA),PDATA";
                data.Add(header);
                ctools.File_writeAppend(filename, data);
                data.Clear();
                fileHeaderIsSet = true;
            }

            //set registers to factory default
            resetDUTRegisters();

            //IR Prox test for free air
            string GlassHeight = "N/A";
            // The wait cursor covers the blocking sample loop and is put back whether or not the
            // test succeeds.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            bool success = freeAirTest_ZeroOffsets(GlassHeight);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // Success moves on to the glass step; failure re-enables free air so the user can
            // correct the inputs and retry.
            if (success) buttonEnable(NEXT_ON_TEST_4_GLASS); else buttonEnable(FREE_AIR_GAP_BUTTON_READY);
        }

        /// <summary>
        /// Shows the three-step state. Everything is reset to red WAIT and disabled first, then
        /// only the step matching buttonToEnable is turned green READY and enabled. Commit also
        /// enables its discard button.
        /// </summary>
        private void buttonEnable(int buttonToEnable)
        {
            l_proxCharButton1ready.ForeColor = Color.Red;
            l_proxCharButton2Ready.ForeColor = Color.Red;
            l_proxCharButton3Ready.ForeColor = Color.Red;
            b_proxCharFreeAir.Enabled = false;
            b_proxCharGlass_4.Enabled = false;
            b_proxCharCommitData.Enabled = false;
            b_proxCharDontCommitData.Enabled = false;
            l_proxCharButton1ready.Text = "WAIT";
            l_proxCharButton2Ready.Text = "WAIT";
            l_proxCharButton3Ready.Text = "WAIT";


            //determine which button to enable
            if (buttonToEnable == FREE_AIR_GAP_BUTTON_READY)
            {
                l_proxCharButton1ready.ForeColor = Color.Green;
                l_proxCharButton1ready.Text = "READY";
                b_proxCharFreeAir.Enabled = true;
            }
            else if (buttonToEnable == NEXT_ON_TEST_4_GLASS)
            {
                l_proxCharButton2Ready.ForeColor = Color.Green;
                l_proxCharButton2Ready.Text = "READY";
                b_proxCharGlass_4.Enabled = true;
            }
            else if (buttonToEnable == COMMIT_DATA_TO_FILE)
            {
                l_proxCharButton3Ready.ForeColor = Color.Green;
                l_proxCharButton3Ready.Text = "READY";
                b_proxCharCommitData.Enabled = true;
                b_proxCharDontCommitData.Enabled = true;
            }

        }

        private void resetDUTRegisters()
        {

        }

        /// <summary>
        /// Validates the PPULSE and LDR text, writes the prox registers, and takes datapoints prox
        /// readings with timer1 off. Each reading is added as one CSV row to data. The last reading
        /// goes to the air box when GlassDistance contains 'N' (as "N/A" does), otherwise to the
        /// glass box. With no samples, 0 is shown.
        /// </summary>
        private bool freeAirTest_ZeroOffsets(string GlassDistance)
        {

            //variable error checking, for gesture IR pulse
            bool NFE = true;
            int datapoints = ctools.string_to_int(ref NFE, t_proxCharNumDatapoints.Text, 10);

            string singleDataPoint;
            UInt16 PDATA = 0;
            String UnitID = getDUTID();
            String hex_PPLUSEr = t_proxCharPpulse.Text;
            if (!hex_PPLUSEr.Contains("0x")) { MessageBox.Show("PPULSE is the HEX register value and must be of the form: \"0x??\""); return false; }
            // Drops the first two characters whatever they are, so "0x8F" leaves "8F", which
            // parses in base 16 to 143.
            hex_PPLUSEr = hex_PPLUSEr.Substring(2, hex_PPLUSEr.Length - 2);
            int PPLUSEr_int = ctools.string_to_byte(hex_PPLUSEr, 16);
            byte PPLUSEr = Convert.ToByte(PPLUSEr_int);

            //variable error checking, for gesture LDR IR pulse
            double PIldr_mA = 100;
            string LDRentry = t_proxCharLDR.Text.Trim();
            // Only these four exact strings are accepted, so "100" or "12.50" is rejected with a
            // message and the test returns false.
            if ((LDRentry != "100.0") && (LDRentry != "50.0") && (LDRentry != "25.0") && (LDRentry != "12.5")) { MessageBox.Show("LDR is a float value and must be of the form: \"???.?\". Choices: 100.0, 50.0, 25.0, 12.5"); return false; }
            PIldr_mA = ctools.string_to_double(ref NFE, LDRentry);

            //set registers at beginning of test
            setregistersProxGesture(PPLUSEr, PIldr_mA);

            timer1.Enabled = false;
            for (int i = 0; i < datapoints; i++)
            {
                PDATA = mTCS3772_Sensor.HAL_Dev_Get_Prox(ref Chip.Device);
                singleDataPoint = buildDataString(GlassDistance, i + 1, PPLUSEr, PIldr_mA, PDATA);
                data.Add(singleDataPoint);
            }
            timer1.Enabled = true;

            if (GlassDistance.Contains('N')) t_proxCharPdataAir.Text = PDATA.ToString(); else t_proxCharPdataGls.Text = PDATA.ToString();
            return true;
        }

        private string getDUTID()
        {
            return t_proxCharUnitID.Text;
        }

        /// <summary>
        /// Writes PPULSE to 0x8E and encodes the LED current into bits 7:6 of 0x8F: 100 mA is 0, 50
        /// is 1, 25 is 2, and any other value is 3. For example, 25 mA gives 2 &lt;&lt; 6 = 0x80.
        /// It then writes 0x05 to 0x80 and waits 20 ms before the caller's first read.
        /// </summary>
        private void setregistersProxGesture(byte PPLUSEr, double PIldr_mA)
        {
            mTCS3772_Sensor.HAL_I2C_WriteRegByte(0x8E, PPLUSEr);
            byte PIldr_mA_byte = 0;
            if (PIldr_mA == 100.0) PIldr_mA_byte = 0;
            else if (PIldr_mA == 50.0) PIldr_mA_byte = 1;
            else if (PIldr_mA == 25.0) PIldr_mA_byte = 2;
            else PIldr_mA_byte = 3;
            PIldr_mA_byte = (byte)(PIldr_mA_byte << 6);
            mTCS3772_Sensor.HAL_I2C_WriteRegByte(0x8F, PIldr_mA_byte);
            mTCS3772_Sensor.HAL_I2C_WriteRegByte(0x80, 0x05);
            ctools.timeDelay(20, "ms");
        }

        /// <summary>
        /// The columns follow the header UNIT,SAMPLE,GAP(mm),PPLUSEr,PDRIVE(mA),PDATA, with PPULSE
        /// in decimal and a trailing comma. Example: unit "7", sample 1, "N/A", 143, 100.0, 512
        /// gives "7,1,N/A,143,100,512,".
        /// </summary>
        private string buildDataString(string gap_mm, int sample, byte PPLUSEr, double PIldr_mA, UInt16 PDATA)
        {
            string singleDataPoint = t_proxCharUnitID.Text + "," + sample.ToString() + "," + gap_mm + "," + PPLUSEr.ToString() + "," + PIldr_mA.ToString() + "," + PDATA.ToString() + ",";
            return singleDataPoint;
        }

        /// <summary>
        /// Repeats the sampling with the gap text as the GAP column. The rows are added after the
        /// free-air rows still in data. Success moves on to commit; failure stays on the glass
        /// step.
        /// </summary>
        private void b_proxCharGlass_4_Click(object sender, EventArgs e)
        {
            bool NFE = true;
            int datapoints = ctools.string_to_int(ref NFE, t_proxCharNumDatapoints.Text, 10);
            if (datapoints > 32) { MessageBox.Show("Error.  32 samples is maximum possible value"); return; }

            buttonEnable(0);
            String GlassHeight = t_proxChar_airGap.Text;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            bool success = freeAirTest_ZeroOffsets(GlassHeight);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            if (success) buttonEnable(COMMIT_DATA_TO_FILE); else buttonEnable(NEXT_ON_TEST_4_GLASS);
        }

        private void b_proxCharCommitData_Click(object sender, EventArgs e)
        {
            // A failed append is retried once after the user confirms. If the retry also fails,
            // the rows are kept and the commit step stays available.
            if (!ctools.File_writeAppend(filename, data)) { MessageBox.Show("Ready to write file now?"); if (!ctools.File_writeAppend(filename, data)) return; }
            // Rows are cleared only after a successful append, and the next unit ID and the
            // free-air step follow.
            data.Clear();
            incrementDUTidNumber();
            buttonEnable(FREE_AIR_GAP_BUTTON_READY);
        }

        private void incrementDUTidNumber()
        {
            //inrement the Unit ID (ie Next DUT using ID#, 1 per DUT)
            bool NFE = true;
            // The unit ID is read as base 10 and increased by one, so "7" becomes "8".
            int id = ctools.string_to_int(ref NFE, t_proxCharUnitID.Text, 10);
            id++;
            t_proxCharUnitID.Text = id.ToString();
        }

        /// <summary>
        /// Throws away both the free-air and glass rows for this unit and goes back to free air.
        /// The unit ID is kept, so the same unit can be measured again.
        /// </summary>
        private void b_proxCharDontCommitData_Click(object sender, EventArgs e)
        {
            data.Clear();
            buttonEnable(FREE_AIR_GAP_BUTTON_READY);
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose; base.Dispose is always
        /// called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
