/*
 * Drives the gesture and prox tester hardware and plots live gesture vectors. Three stepper
 * controllers share one serial port, addressed '1', '2' and '3', and either tester's Connect
 * button creates them. Do_Gesture_Test is a state machine that does one step per call, so it must
 * be called repeatedly. It walks each distance, then each DUT orientation, then a set number of
 * wiper-arm gestures, and it also runs the homing sequence. mLoadingData is set around
 * programmatic control updates so the change handlers do not move motors a second time.
 */
using DigitalLightSensor.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cTMG3992_FORM : Form, IChildClosing
    {

        /// <summary>
        /// Scales the two difference values by 1/255, ignores zero-magnitude samples and resets
        /// Max_Avg when the NSEW average is below 0.1. Otherwise it draws one of four plot styles
        /// chosen by cbVectorSelect, then redraws.
        /// </summary>
        public void Plot_Game_Vector(lanvoVel.APIStructures.sGestureDiff Diff)
        {
            double fNorth = (double)Diff.dEast / (double)255;  // So those are flipped down below
            double fWest = (double)Diff.dNorth / (double)255;
            double fMag = m_Util.SqrtSS(fNorth, fWest);
            double avg_threshold = Diff.avg_NSEW;

            const double base_sensitivity = 0.1;

            // A zero magnitude means no movement was sensed, so nothing is drawn and Max_Avg keeps
            // its value.
            if (fMag == 0) return;

            if (avg_threshold < base_sensitivity)
            {
                Max_Avg = 0;
            }
            else
            {
                double normX, normZ;

                double x, z;

                
                normX = Diff.norm_dEast;   // dEast
                normZ = Diff.norm_dNorth;    // dNorth
                x = normX;
                z = normZ;

                // GameStart makes the first vector after it is set wipe old points, so stale
                // tracks from a previous run are not mixed in.
                if (GameStart)
                {
                    ClearPoints();
                    GameStart = false;
                }

                // Mode 0 draws an arrow from the origin to the normalized vector. z (from
                // norm_dNorth) is passed before x, the same order as the other modes.
                if (mGestureImage_Form.cbVectorSelect.SelectedIndex == 0)
                {
                    mGameVector.SetValueXY(m_Plot_Arrow_Game, 0, 0, 0);
                    mGameVector.SetValueXY(m_Plot_Arrow_Game, 1, z, x);
                }

                // Mode 1 appends to a 100-point track; GameCount wraps from 99 back to 0, so the
                // oldest slot is overwritten.
                if (mGestureImage_Form.cbVectorSelect.SelectedIndex == 1)
                {
                    mGameVector.SetValueXY(m_Plot_Track_Game, GameCount++, z, x);
                    if (!(GameCount < 100)) GameCount = 0;
                }

                // Mode 2 rotates through ten point slots, m_Plot_Point0 to m_Plot_Point0+9. The
                // cast applies before the division, so an average of 37.8 becomes 37 and then 3.
                if (mGestureImage_Form.cbVectorSelect.SelectedIndex == 2)
                {
                    int GameLength = (int)avg_threshold / 10;

                    mGameVector.SetPointXY(m_Plot_Point0 + GamePoint, GameLength, z, x);
                    GamePoint++; if (GamePoint > 9) GamePoint = 0;
                }

                // Mode 3 works like mode 2 but plots the raw 1/255-scaled values instead of the
                // normalized ones.
                if (mGestureImage_Form.cbVectorSelect.SelectedIndex == 3)
                {
                    int GameLength = (int)avg_threshold / 10;

                    mGameVector.SetPointXY(m_Plot_Point0 + GamePoint++, GameLength, fWest, fNorth);
                    
                    if (GamePoint > 9) GamePoint = 0;
                }

                mGameVector.Redraw();
            }
            return;
        }

        private void cbVectorSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearPoints();
        }

        /// <summary>
        /// Resets both ring counters and clears all ten point slots plus the arrow and track plots.
        /// It runs whenever the plot mode changes, so no style shows leftovers from another.
        /// </summary>
        private void ClearPoints()
        {
            GamePoint = 0; GameCount = 0;
            for (int i = 0; i < 10; i++)
                mGameVector.ClearPoint(m_Plot_Point0 + i, 1);

            mGameVector.ClearPoint(m_Plot_Arrow_Game, 1);
            mGameVector.ClearPoint(m_Plot_Track_Game, 5);
        }

        private void cbGTComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while controls are being filled in code, so populating the list does not
            // enable Connect by itself.
            if (mLoadingData) return;

            if (cbGTComPort.SelectedIndex > -1)
                bGTConnect.Enabled = true;
        }

        private void bGTConnect_Click(object sender, EventArgs e)
        {
            string device = "???";

            // mComPort is shared with the prox tester's Connect button, so only one tester can
            // hold the port at a time.
            if (mComPort != null)
            {
                MessageBox.Show("Tester COM port already open!");
            }
            else
            {
                // The port is opened first and then set to 9600 baud, 8 data bits, one stop bit
                // and no parity.
                mComPort = new System.IO.Ports.SerialPort(cbGTComPort.Text);
                try
                {
                    mComPort.Open();
                    mComPort.BaudRate = 9600;
                    mComPort.DataBits = 8;
                    mComPort.StopBits = System.IO.Ports.StopBits.One;
                    mComPort.Parity = System.IO.Ports.Parity.None;
                }
                catch
                {
                    MessageBox.Show("Failed to open " + cbGTComPort.Text);
                    pTester.Enabled = false;
                    bGestureHome.Enabled = false;
                    bGTReverseArm.Enabled = false;
                    // Clearing the field lets a later Connect attempt start again.
                    mComPort = null;
                    return;
                }

                try
                {
                    // All three controllers write to the same port and are told apart only by
                    // their address character.
                    mWiperArm = new cSCX11(mComPort, '1');
                    mVerticalArm = new cSCX11(mComPort, '2');
                    mDUTTable = new cSCX11(mComPort, '3');

                    // device records which Initialize call was running, so the failure message
                    // names the controller that threw.
                    device = "Wiper Arm";
                    mWiperArm.Initialize();
                    device = "DUT Elevation";
                    mVerticalArm.Initialize();
                    device = "DUT Rotation";
                    mDUTTable.Initialize();

                    // The vertical home offset is the lowest distance a test may ask for and is
                    // subtracted from each target distance before the vertical move.
                    mGestureVericalOffset = mVerticalArm.HomeOffset;

                    pTester.Enabled = true;
                    bGestureHome.Enabled = true;
                    bGTReverseArm.Enabled = true;
                    bGTDisconnect.Enabled = true;
                    bGTConnect.Enabled = false;
                    cbGTComPort.Enabled = false;
                }
                catch
                {
                    MessageBox.Show("Failed to initialize " + device + " controller.");
                    pTester.Enabled = false;
                    bGestureHome.Enabled = false;
                    bGTReverseArm.Enabled = false;
                    // The port is closed and nulled on failure, so Connect can be retried.
                    mComPort.Close();
                    mComPort = null;
                }
            }
        }

        private void bGTDisconnect_Click(object sender, EventArgs e)
        {
            // A running test is stopped first so its log is closed and saved before the
            // controllers are dropped.
            if (mGestureTestActive) StopGestureTest();
            mGTestState = GestureTestState.NONE;
            mWiperArm = null;
            mVerticalArm = null;
            mDUTTable = null;
            mComPort.Close();
            mComPort = null;
            bGTConnect.Enabled = true;
            bGTDisconnect.Enabled = false;
            cbGTComPort.Enabled = true;
            pTester.Enabled = false;
            bGestureHome.Enabled = false;
            bGTReverseArm.Enabled = false;
        }

        private void tcInputTest_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tcInputTest.SelectedTab == tabTester)
            {
                // The port list is filled only on the first visit to a tab; ports added later do
                // not appear until the list is empty again.
                if (cbGTComPort.Items.Count < 1)
                {
                    cbGTComPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                    if (cbGTComPort.Items.Count > 0)
                        cbGTComPort.SelectedIndex = 0;
                }
            }
            else if (tcInputTest.SelectedTab == tabInputTestProx)
            {
                if (cbPTComPort.Items.Count < 1)
                {
                    cbPTComPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                    if (cbPTComPort.Items.Count > 0)
                        cbPTComPort.SelectedIndex = 0;
                }
                // Entering the prox tab leaves gesture-only mode and reinitializes the chip for
                // prox measurement.
                mProxTestTabActive = true;
                mRGBC_Prox_Gesture = false;
                Stop_Gesture_Only_Mode();
                mTMG3992_Sensor.Init_Sensor_Fast(ref Chip);
                InitChipForProx(true);
            }
            else
                mProxTestTabActive = false;
        }

        /// <summary>
        /// Writes 0 to the GCNFG4 register, clears the GEN enable bit and stops gesture data
        /// collection, then re-enables the ALS and prox groups.
        /// </summary>
        private void Stop_Gesture_Only_Mode()
        {

            mTMG3992_Sensor.HAL_Dev_Set_GCNFG4(ref Chip.Device, 0);
            mTMG3992_Sensor.Set_GEN_EnableB(ref Chip, false);

            mTMG3992_Sensor.Stop_Gesture_Data_Collection();

            gbInputFuncALSSensor.Enabled = true;
            gbInputFuncProx.Enabled = true;

        }

        /// <summary>
        /// Each preset button rotates the table and blocks until the move ends. It then sets the
        /// numeric angle under mLoadingData so nudDUTAngle_ValueChanged does not rotate again.
        /// </summary>
        private void rbDUTL_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            RotateDUTTable(90);
            mDUTOrientation = "90";
            mLoadingData = true;
            nudDUTAngle.Value = 90;
            mLoadingData = false;
        }
        private void rbDUTLC_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            RotateDUTTable(45);
            mDUTOrientation = "45";
            mLoadingData = true;
            nudDUTAngle.Value = 45;
            mLoadingData = false;
        }
        private void rbDUTC_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            RotateDUTTable(0);
            mDUTOrientation = "0";
            mLoadingData = true;
            nudDUTAngle.Value = 0;
            mLoadingData = false;
        }
        private void rbDUTRC_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            RotateDUTTable(-45);
            mDUTOrientation = "-45";
            mLoadingData = true;
            nudDUTAngle.Value = -45;
            mLoadingData = false;
        }
        private void rbDUTR_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            RotateDUTTable(-90);
            mDUTOrientation = "-90";
            mLoadingData = true;
            nudDUTAngle.Value = -90;
            mLoadingData = false;
        }

        private void nudDUTAngle_ValueChanged(object sender, EventArgs e)
        {
            // The guard stops this handler from running when a preset radio button sets the value.
            if (mLoadingData) return;
            double angle = (double)nudDUTAngle.Value;
            RotateDUTTable(angle);
            mDUTOrientation = angle.ToString();
            mLoadingData = true;
            // Each radio button is checked only on an exact match. For an angle such as 30 all
            // five end up unchecked, and mLoadingData keeps their handlers from moving the table.
            rbDUTL.Checked = angle == 90.0;
            rbDUTLC.Checked = angle == 45;
            rbDUTC.Checked = angle == 0;
            rbDUTRC.Checked = angle == -45;
            rbDUTR.Checked = angle == -90;
            mLoadingData = false;
        }

        /// <summary>
        /// 1600 table units make one full turn, so 45 degrees gives 200 units and -90 gives -400.
        /// </summary>
        double DUTAngleToUnits(double angle)
        {
            const double unitsPerRotation = 1600.0;
            double units = angle / 360.0 * unitsPerRotation;
            return units;
        }

        /// <summary>
        /// This is the inverse of DUTAngleToUnits; 400 units gives 90 degrees.
        /// </summary>
        double DUTUnitsToAngle(double units)
        {
            const double unitsPerRotation = 1600.0;
            double angle = units / unitsPerRotation * 360.0;
            return angle;
        }

        /// <summary>
        /// Moves to an absolute angle and polls every 250 ms until the controller reports the move
        /// is done. It blocks the calling thread for the whole rotation.
        /// </summary>
        void RotateDUTTable(double angle)
        {
            lTesterStatus.Text = "Rotating DUT";
            mDUTTable.MoveAbsolute(DUTAngleToUnits(angle));
            while (mDUTTable.IsMoving())
            {
                System.Threading.Thread.Sleep(250);
            }
            lTesterStatus.Text = "";
        }

        /// <summary>
        /// Turns the box yellow on the first entry that is not a number. An empty box splits into
        /// one empty entry, which also fails.
        /// </summary>
        private void tbDistances_TextChanged(object sender, EventArgs e)
        {
            string[] distances = tbDistances.Text.Split(comma_separator);
            string distance;
            double dvalue;
            foreach (string d in distances)
            {
                distance = d;
                if (!double.TryParse(distance.Trim(), out dvalue))
                {
                    tbDistances.BackColor = System.Drawing.Color.Yellow;
                    return;
                }
            }
            tbDistances.BackColor = System.Drawing.SystemColors.Window;
        }

        private void bTesterStart_Click(object sender, EventArgs e)
        {
            // The log file is opened before the test starts, because the test writes to it from
            // the first gesture on.
            SaveFileDialog sf = new SaveFileDialog();
            sf.Filter = "CSV (comma delimited) (*.csv)|*.csv";
            if (sf.ShowDialog() == DialogResult.OK)
            {
                mGTestLog = new System.IO.StreamWriter(sf.FileName);
                mGTestFileName = sf.FileName;
				cMessageEventDisplay.GestureTestLogger = new cGestureMessageEventDisplay.LogAction(LogGestureTest);
				StartGestureTest();
				// The start button stays enabled only when the test did not start.
				if (bTesterStart.Enabled && mGTestLog != null)
				{
					mGTestLog.Close();
					mGTestLog = null;
					cMessageEventDisplay.GestureTestLogger = null;
				}
            }
        }

        private void bTesterStop_Click(object sender, EventArgs e)
        {
            StopGestureTest();
        }

        /// <summary>
        /// Checks each comma-separated distance. It must be a number, at least the vertical home
        /// offset, at least 1.0 and below 200. The first bad entry shows an error and returns
        /// false, leaving the list partly filled. With an offset of 10, for example, "5" is
        /// reported as too small.
        /// </summary>
        private bool Get_Test_Distances(ref List<double> Distances)
        {
            Distances.Clear();
            string[] data = tbDistances.Text.Split(comma_separator);
            string d;
            double dvalue;
            foreach (string distance in data)
            {
                d = distance;
                if (!double.TryParse(d.Trim(), out dvalue))
                {
                    MessageBox.Show("Invalid data in Distance(s) field", "Invalid Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    if (dvalue >= mGestureVericalOffset && dvalue >= 1.0)
                    {
                        if (dvalue < 200.0)
                        {
                            Distances.Add(dvalue);
                        }
                        else
                        {
                            MessageBox.Show("Value in Distance(s) field too large", "Invalid Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Value in Distance(s) field too small", "Invalid Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }

        bool Get_Test_Orientations(ref List<double> Orientations)
        {
            Orientations.Clear();
            // An empty field means one orientation: the angle currently shown in nudDUTAngle.
            if (tbOrientations.Text == "")
            {
                Orientations.Add((double)nudDUTAngle.Value);
            }
            else
            {
                string[] data = tbOrientations.Text.Split(comma_separator);
                string o;
                double ovalue;
                foreach (string orientation in data)
                {
                    o = orientation;
                    if (!double.TryParse(o.Trim(), out ovalue))
                    {
                        MessageBox.Show("Invalid data in DUT Orientation(s) field", "Invalid Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // Values outside -180 to 180 are wrapped into that range; the extra +360 keeps
                    // the C# remainder from going negative. For example, 270 gives ((450 % 360) +
                    // 360) % 360 - 180 = -90, and -200 gives 160. Exactly 180 or -180 is kept as
                    // entered.
                    if (ovalue > 180.0 || ovalue < -180.0)
                    {
                        ovalue = (((ovalue + 180) % 360) + 360) % 360 - 180;
                    }
                    Orientations.Add(ovalue);
                }
            }
            return true;
        }

        /// <summary>
        /// Fills the distance and orientation lists, sets the wiper speed and ramps, and puts the
        /// state machine at NEXT_VERTICAL. It returns with the buttons unchanged if either list is
        /// invalid, which bTesterStart_Click checks for.
        /// </summary>
        void StartGestureTest()
        {
            if (!Get_Test_Distances(ref mDistances))
                return;

            if (!Get_Test_Orientations(ref mOrientations))
                return;

            bTesterStart.Enabled = false;
            bTesterStop.Enabled = true;

            // Starting at -1 lets the first NEXT_VERTICAL step increment to index 0.
            mDistIndex = -1;

            double v = (double)nudGSpeed.Value; // mm/s
            v = v / 1621.00;  // convert to rev/s  1600 rev/60mm so 1.6rev/s per 60mm/s
            mWiperArm.RunningVelocity = v;
            mWiperArm.AccelerationTime = 0.2;
            mWiperArm.DecelerationTime = 0.2;

            mGTestState = GestureTestState.NEXT_VERTICAL;
            mGestureTestActive = true;
            bGestureHome.Enabled = false;
            bGTReverseArm.Enabled = false;

            Start_Gesture_Test_Log();
        }
        /// <summary>
        /// Clears the queued arm commands and the distances, and resets the CW/CCW alternation so
        /// the next test begins with CW. It then closes the log, detaches the message logger and
        /// saves the test log.
        /// </summary>
        void StopGestureTest()
        {
            mGestureTestActive = false;
            mDistances.Clear();
            mDistIndex = -1;
            mDistances.Clear();
            mMotions.Clear();
            lTesterStatus.Text = "Done";
            bTesterStop.Enabled = false;
            bTesterStart.Enabled = true;
            bGestureHome.Enabled = true;
            bGTReverseArm.Enabled = true;
            mNextGestureCCW = false;
            if (mGTestLog != null)
            {
                mGTestLog.Close();
                mGTestLog = null;
            }
			cMessageEventDisplay.GestureTestLogger = null;
            Save_Gesture_Test_Log();
        }


        /// <summary>
        /// Outer loop: NEXT_VERTICAL moves to the next distance and resets the orientation index.
        /// Inner loop: NEXT_ORIENTATION rotates the table, and MOVING_ARM performs the gestures.
        /// With two distances, three orientations and a gesture count of 4, that is 24 gestures.
        /// </summary>
        void Do_Gesture_Test()
        {
            string m;
            switch (mGTestState)
            {
                case GestureTestState.NONE:
                    break;
                case GestureTestState.NEXT_ORIENTATION:
                    mOrientationIndex++;
                    // When the orientations run out, control goes back to NEXT_VERTICAL for the
                    // next distance.
                    if (mOrientationIndex == mOrientations.Count)
                    {
                        mGTestState = GestureTestState.NEXT_VERTICAL;
                    }
                    else
                    {
                        lTesterStatus.Text = "Rotating DUT to new orientation";
                        // RotateDUTTable already waits for the move, so the MOVING_ORIENTATION
                        // check normally passes on the next call.
                        RotateDUTTable(mOrientations[mOrientationIndex]);
                        mGTestState = GestureTestState.MOVING_ORIENTATION;
                    }
                    break;
                case GestureTestState.NEXT_VERTICAL:
                    mDistIndex++;
                    mOrientationIndex = -1;
                    if (mDistIndex == mDistances.Count)
                    {
                        // Once every distance is done, the test ends and the log is saved.
                        StopGestureTest();
                    }
                    else
                    {
                        // The target is measured from the home offset, so 50 mm with an offset of
                        // 10 moves the stage to 40.
                        mVerticalArm.MoveAbsolute(mDistances[mDistIndex] - mGestureVericalOffset);
                        lTesterStatus.Text = "Moving DUT to " + mDistances[mDistIndex].ToString() + "mm";
                        mGTestState = GestureTestState.MOVING_VERTICAL;
                    }
                    break;
                case GestureTestState.MOVING_ORIENTATION:
                    // Gestures for a new orientation are numbered from 1.
                    if (!mDUTTable.IsMoving())
                    {
                        mGestureCount = 1;
                        MoveGestureArm();
                        mGTestState = GestureTestState.MOVING_ARM;
                    }
                    break;
                case GestureTestState.MOVING_VERTICAL:
                    if (!mVerticalArm.IsMoving())
                    {
                        mGTestState = GestureTestState.NEXT_ORIENTATION;
                    }
                    break;
                case GestureTestState.MOVING_ARM:
                    // Queued commands are sent one per call, and only while the arm is idle. A
                    // command containing "=" gets a reply, which is read here so it does not
                    // remain in the shared port buffer.
                    if (!mWiperArm.IsMoving())
                    {
                        if (mMotions.Count > 0)
                        {
                            m = mMotions.Dequeue();
                            mWiperArm.SendCmd(m);
                            if (m.Contains("="))
                                mWiperArm.ReadLine();
                        }
                        else
                        {
                            // mGestureCount is incremented after each move, so with a count of 3
                            // gestures 1, 2 and 3 run; at 4 the test moves to the next
                            // orientation.
                            if (mGestureCount <= draderexNumericUpDownValueExtensions.IntValue(nudGestureCount))
                                MoveGestureArm();
                            else mGTestState = GestureTestState.NEXT_ORIENTATION;
                        }
                    }
                    break;

                // The homing sequence runs vertical stage, then wiper arm, then DUT table. Each
                // step returns while HomeStatus reports 0 and starts the next device once it is
                // non-zero.
                case GestureTestState.WAIT_FOR_ARM_HOME:
                    int status = mWiperArm.HomeStatus();
                    if (status == 0)
                        return;
                    mDUTTable.FindHome();
                    // After the table homes, the operator must lock it by hand; this modal box
                    // pauses the sequence until it is acknowledged.
                    MessageBox.Show("Rotate DUT Table to proper orientation\nand lock in place with the Lock Pin.");
                    mGTestState = GestureTestState.WAIT_FOR_DUT_HOME;
                    lTesterStatus.Text = "Waiting for DUT table to home";
                    break;
                case GestureTestState.WAIT_FOR_DUT_HOME:
                    if (mDUTTable.HomeStatus() == 0) return;
                    mGTestState = GestureTestState.NONE;
                    lTesterStatus.Text = "Done";
                    // Clearing the active flag ends the homing sequence.
                    mGestureTestActive = false;
                    bGestureHome.Enabled = true;
                    bGTReverseArm.Enabled = true;
                    break;
                case GestureTestState.WAIT_FOR_VERTICAL_HOME:
                    if (mVerticalArm.HomeStatus() == 0) return;
                    mWiperArm.FindHome();
                    mGTestState = GestureTestState.WAIT_FOR_ARM_HOME;
                    lTesterStatus.Text = "Waiting for wiper arm to home";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Queues one gesture. CW sends PC=0 with MA 1, and CCW sends the reverse pair, so repeated
        /// gestures in one direction use the same command. Alternate mode uses 0 and 0.5 and flips
        /// mNextGestureCCW each time. It then logs the gesture start.
        /// </summary>
        void MoveGestureArm()
        {
            if (rbCW.Checked)
            {
                mMotions.Enqueue("PC=0; MA 1");
                mGestureType = "CW";
            }
            else if (rbCCW.Checked)
            {
                mMotions.Enqueue("PC=1; MA 0");
                mGestureType = "CCW";
            }
            else
            {
                if (!mNextGestureCCW)
                {
                    mMotions.Enqueue("PC=0; MA 0.5");
                    mGestureType = "CW";
                }
                else
                {
                    mMotions.Enqueue("PC=0.5; MA 0");
                    mGestureType = "CCW";
                }
                mNextGestureCCW = !mNextGestureCCW;
            }
            mGTestState = GestureTestState.MOVING_ARM;
            Start_Gesture_Test_Log_Entry();
            lTesterStatus.Text = "Gesture " + mGestureCount.ToString();
            mGestureCount++;
        }
        
        /// <summary>
        /// This reads the current distance and orientation by index, so it is valid only after
        /// NEXT_VERTICAL and NEXT_ORIENTATION have set both indices in range.
        /// </summary>
        void Start_Gesture_Test_Log_Entry()
        {
			cMessageEventDisplay.Add_Gesture_Msg_Event("Starting Gesture: " + mGestureCount.ToString() + ", " + mDistances[mDistIndex].ToString() + "mm, " + mGestureType + ", " + mOrientations[mOrientationIndex].ToString() + "\n");
            Log_Start_Data_Gesture_Test_Log();
        }

        /// <summary>
        /// Setting mGestureTestActive lets the state machine run the homing sequence, which starts
        /// at WAIT_FOR_VERTICAL_HOME.
        /// </summary>
        private void bGestureHome_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Ensure that Gesture target is NOT\ndirectly above DUT.  Move the target\narm manually if necessary.");
            lTesterStatus.Text = "Moving motors to home position";
            mGestureTestActive = true;
            mVerticalArm.FindHome();
            mGTestState = GestureTestState.WAIT_FOR_VERTICAL_HOME;
            lTesterStatus.Text = "Waiting for verical stage to home";
        }

        /// <summary>
        /// The controls are set to 0 degrees under mLoadingData, so the table is not rotated by
        /// these changes.
        /// </summary>
        void GestureHomeComplete()
        {
            mLoadingData = true;
            rbDUTC.Checked = true;
            nudDUTAngle.Value = 0;
            mLoadingData = false;
            bGestureHome.Enabled = false;
            bGTReverseArm.Enabled = false;
        }

        private void bGTReverseArm_Click(object sender, EventArgs e)
        {
            // Declares the arm to be at 0.5 and then moves it to 0. The wait after the call blocks
            // the UI for half a second.
            mWiperArm.CurrentPosition = 0.5;  // CCW->CW
            mWiperArm.MoveAbsolute(0.0);
            System.Threading.Thread.Sleep(500);
        }

        private void cbPTComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            if (cbPTComPort.SelectedIndex > -1)
                bPTConnect.Enabled = true;
        }

        /// <summary>
        /// Follows the same connect sequence as the gesture tester, but enables the prox panels
        /// instead.
        /// </summary>
        private void bPTConnect_Click(object sender, EventArgs e)
        {
            string device = "???";

            if (mComPort != null)
            {
                MessageBox.Show("Tester COM port already open!");
            }
            else
            {
                mComPort = new System.IO.Ports.SerialPort(cbPTComPort.Text);
                try
                {
                    mComPort.Open();
                    mComPort.BaudRate = 9600;
                    mComPort.DataBits = 8;
                    mComPort.StopBits = System.IO.Ports.StopBits.One;
                    mComPort.Parity = System.IO.Ports.Parity.None;
                }
                catch
                {
                    MessageBox.Show("Failed to open " + cbPTComPort.Text);
                    pTester.Enabled = false;
                    bGestureHome.Enabled = false;
                    bGTReverseArm.Enabled = false;
                    mComPort = null;
                    return;
                }

                try
                {
                    mWiperArm = new cSCX11(mComPort, '1');
                    mVerticalArm = new cSCX11(mComPort, '2');
                    mDUTTable = new cSCX11(mComPort, '3');

                    device = "Wiper Arm";
                    mWiperArm.Initialize();
                    device = "DUT Elevation";
                    mVerticalArm.Initialize();
                    device = "DUT Rotation";
                    mDUTTable.Initialize();

                    mGestureVericalOffset = mVerticalArm.HomeOffset;

                    // Set Wiper Arm to reasonable test values.
                    mWiperArm.RunningVelocity = 0.3;
                    mWiperArm.AccelerationTime = 0.4;
                    mWiperArm.DecelerationTime = 0.4;

                    pProxTest.Enabled = true;
                    pProxTest2.Enabled = true;
                    bPTDisconnect.Enabled = true;
                    bPTConnect.Enabled = false;
                    cbPTComPort.Enabled = false;
                }
                catch
                {
                    MessageBox.Show("Failed to initialize " + device + " controllers.");
                    pProxTest.Enabled = false;
                    pProxTest2.Enabled = false;
                    mComPort.Close();
                    mComPort = null;
                }
            }
        }

        private void bPTDisconnect_Click(object sender, EventArgs e)
        {
            // The prox state machine is reset to NONE, and Home is re-enabled for the next
            // connection.
            mPTestState = ProxTestState.NONE;
            bPTHome.Enabled = true;
            mWiperArm = null;
            mVerticalArm = null;
            mDUTTable = null;
            mComPort.Close();
            mComPort = null;
            bPTConnect.Enabled = true;
            bPTDisconnect.Enabled = false;
            cbPTComPort.Enabled = true;
            pProxTest.Enabled = false;
            pProxTest2.Enabled = false;
        }

        /// <summary>
        /// Home is disabled after one press; it is re-enabled only by disconnecting the prox
        /// tester.
        /// </summary>
        private void bPTHome_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Ensure that Prox/Gesture target is NOT\ndirectly above DUT.  Move the target arm\nmanually if necessary.");
            lPTStatus.Text = "Moving motors to home position";
            mVerticalArm.FindHome();
            mPTestState = ProxTestState.WAIT_FOR_VERTICAL_HOME;
            lPTStatus.Text = "Waiting for verical stage to home";
            bPTHome.Enabled = false;
        }



        
    }
}
