/*
 * Runs a lux test as a state machine that moves at most one step per call to Do_LuxTest. NEED_DUT
 * powers the supply, asks the operator for a new device and starts at the first lux target.
 * SETTING_LUX nudges the AC voltage by 0.1 until the measured lux is within 1 of the target, then
 * enables logging. NEXT_LUX moves to the next target or, when the list ends, to the second light
 * source and finally back to NEED_DUT. Mask prompts and base voltages are looked up per target
 * through IndexOf on mValidLuxValues.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cTwoPortLuxColor_FORM : Form, IChildClosing
    {
        /// <summary>
        /// These are stages of an automatic door-and-device sequence, kept apart from the lux-test
        /// states below.
        /// </summary>
        private enum AutoStates
        {
            OPEN_DOOR,
            REPLACE_DUT,
            CLOSE_DOOR,
            TESTING,
        };

        /// <summary>
        /// These are the states of Do_LuxTest; in NONE each call does nothing, so setting NONE
        /// stops the test.
        /// </summary>
        private enum LuxTestStates
        {
            NONE,
            NEED_DUT,
            SETTING_LUX,
            NEXT_LUX,
        };

        /// <summary>
        /// Must be called repeatedly and reads mMeasuredLux, which it never sets itself, while
        /// driving the supply through mPS. mLuxListIndex walks mLuxList, mLuxLightIndex selects the
        /// light source (0, then 1), and mBaseIndex maps the current target into mValidLuxValues so
        /// it can index mMaskNeeded and the second dimension of mBaseVolts.
        /// </summary>
        private void Do_LuxTest()
        {
            DialogResult r;
            switch (mLuxTestState)
            {
                case LuxTestStates.NONE:
                    break;

                case LuxTestStates.NEED_DUT:                           
                    labAutoState.Text = "Insert new DUT";

                    // The supply is set to 180 V and switched on before the operator prompt, so
                    // the light is powered while the new device goes in.
                    mCurrentPSSetting = 180.0;
                    mPS.Set_ACVoltage(mCurrentPSSetting);
                    mPS.Set_Output(1);
                    r = MessageBox.Show("Insert new DUT\n\nSwitch Incancescent Light OFF\n\nSwitch LED ON",
                                        "Operator Action",
                                        MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Exclamation);

                    // On Cancel the lux test form is closed, the state returns to NONE and the
                    // chips are reinitialised.
                    if (r != System.Windows.Forms.DialogResult.OK)
                    {
                        labAutoState.Text = "Lux Test Stopped";
                        mLuxTestForm.Close();

                        mLuxTestState = LuxTestStates.NONE;
                        ReInitChips();
                    }
                    else
                    {
                        ReInitChips();
                        mLuxListIndex = 0;
                        mLuxLightIndex = 0;

                        // IndexOf gives the position of the target in mValidLuxValues, or -1 if
                        // the target is not in that array.
                        mBaseIndex = IndexOf(mValidLuxValues, mLuxList[mLuxListIndex]);
                        // With the first light source the slit mask must match mMaskNeeded for
                        // this target; the operator is told to insert or remove it, and
                        // mMaskInPlace then records the new state.
                        if (mLuxLightIndex == 0)
                        {
                            if (mMaskNeeded[mBaseIndex] && !mMaskInPlace)
                                MessageBox.Show("INSERT 2Hole Slit",
                                               "Operator Action",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Exclamation);

                            if (!mMaskNeeded[mBaseIndex] && mMaskInPlace)
                                MessageBox.Show("REMOVE 2Hole Slit",
                                               "Operator Action",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Exclamation);

                            mMaskInPlace = mMaskNeeded[mBaseIndex];
                        }

                        // Starts from the stored base voltage for this light and target, and
                        // SETTING_LUX then fine-tunes it.
                        mCurrentPSSetting = mBaseVolts[mLuxLightIndex, mBaseIndex];
                        mPS.Set_ACVoltage(mCurrentPSSetting);

                        // The next two calls only count down, so two calls pass after each voltage
                        // change before the lux is compared again.
                        mLuxTestSkip = 2;
                        mLuxTestState = LuxTestStates.SETTING_LUX;
                        labAutoState.Text = "Adjusting lux level " + mLuxList[mLuxListIndex];
                    }

                    break;


                case LuxTestStates.SETTING_LUX:

                    if (mLuxTestSkip > 0)
                    {
                        mLuxTestSkip--;
                    }
                    else
                    {
                        // Steps the voltage 0.1 V toward the target, never below 0, until the
                        // reading is within 1 lux. For a target of 100, a reading of 102.5 gives a
                        // diff of 2.5, so the voltage drops 0.1 and two more calls are skipped. A
                        // reading of 100.8 gives a diff of 0.8, so the level is accepted.
                        double diff = mMeasuredLux - (double)mLuxList[mLuxListIndex];
                        if (Math.Abs(diff) > 1.0)
                        {
                            if (diff > 0.0)
                                mCurrentPSSetting = Math.Max(mCurrentPSSetting - 0.1, 0.0);
                            else
                                mCurrentPSSetting = mCurrentPSSetting + 0.1;

                            mPS.Set_ACVoltage(mCurrentPSSetting);
                            mLuxTestSkip = 2;
                        }
                        else
                        {
                            // Logging is turned on once the level is within tolerance, and
                            // NEXT_LUX then moves on.
                            m_Log_Enable = true;

                            mLuxTestState = LuxTestStates.NEXT_LUX;
                            labAutoState.Text = "Next lux level";
                        }
                    }
                    break;

                case LuxTestStates.NEXT_LUX:

                    // Moves to the next target; past the end of mLuxList the run switches to the
                    // next light source.
                    mLuxListIndex++;

                    if (mLuxListIndex < mLuxList.Length)
                    {
                        mBaseIndex = IndexOf(mValidLuxValues, mLuxList[mLuxListIndex]);
                        // For the second light source the mask is removed whenever it is in place;
                        // mMaskNeeded is only applied for light 0.
                        if (mLuxLightIndex > 0 && mMaskInPlace)
                        {
                            MessageBox.Show("REMOVE 2Hole Slit",
                                              "Operator Action",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Exclamation);

                            mMaskInPlace = false;
                        }

                        if (mLuxLightIndex == 0)
                        {
                            if (mMaskNeeded[mBaseIndex] && !mMaskInPlace)
                                MessageBox.Show("INSERT 2Hole Slit",
                                                  "Operator Action",
                                                  MessageBoxButtons.OK,
                                                  MessageBoxIcon.Exclamation);

                            if (!mMaskNeeded[mBaseIndex] && mMaskInPlace)
                                MessageBox.Show("REMOVE 2Hole Slit",
                                                  "Operator Action",
                                                  MessageBoxButtons.OK,
                                                  MessageBoxIcon.Exclamation);

                            mMaskInPlace = mMaskNeeded[mBaseIndex];
                        }

                        // On light 0, if the supply has been driven below 10 V, it is first set to
                        // 180 V and the thread sleeps one second before the next base voltage is
                        // applied.
                        if (mLuxLightIndex == 0 && mCurrentPSSetting < 10.0)
                        {
                            mPS.Set_ACVoltage(180.0);
                            System.Threading.Thread.Sleep(1000);
                        }

                        mCurrentPSSetting = mBaseVolts[mLuxLightIndex, mBaseIndex];
                        mPS.Set_ACVoltage(mCurrentPSSetting);

                        mLuxTestSkip = 2;
                        mLuxTestState = LuxTestStates.SETTING_LUX;
                        labAutoState.Text = "Adjusting lux level " + mLuxList[mLuxListIndex];
                    }
                    else
                    {
                        // The list is finished for this light, so the light index advances and the
                        // list restarts from the first target.
                        mLuxLightIndex++;
                        mLuxListIndex = 0;

                        // After light 0 the operator switches to the incandescent source at 180 V
                        // and the list runs again. After light 1 the state returns to NEED_DUT for
                        // the next device.
                        if (mLuxLightIndex == 1)
                        {
                            mCurrentPSSetting = 180.0;
                            mPS.Set_ACVoltage(mCurrentPSSetting);

                            r = MessageBox.Show("Switch LED OFF\n\nSwitch Incancescent Light ON",
                                                "Operator Action",
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Exclamation);

                            // Cancel here closes the test form and sets NONE, but unlike the
                            // cancel in NEED_DUT it does not reinitialise the chips.
                            if (r != System.Windows.Forms.DialogResult.OK)
                            {
                                labAutoState.Text = "Lux Test Stopped";
                                mLuxTestForm.Close();
                                mLuxTestState = LuxTestStates.NONE;
                            }
                            else
                            {                                

                                // This repeats the setup used at the start of a list: the mask
                                // check, the base voltage, two skipped calls and then SETTING_LUX.
                                mBaseIndex = IndexOf(mValidLuxValues, mLuxList[mLuxListIndex]);
                                if (mLuxLightIndex > 0 && mMaskInPlace)
                                {
                                    MessageBox.Show("REMOVE 2Hole Slit",
                                                      "Operator Action",
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Exclamation);

                                    mMaskInPlace = false;
                                }

                                if (mLuxLightIndex == 0)
                                {
                                    if (mMaskNeeded[mBaseIndex] && !mMaskInPlace)
                                        MessageBox.Show("INSERT 2Hole Slit",
                                                          "Operator Action",
                                                          MessageBoxButtons.OK,
                                                          MessageBoxIcon.Exclamation);

                                    if (!mMaskNeeded[mBaseIndex] && mMaskInPlace)
                                        MessageBox.Show("REMOVE 2Hole Slit",
                                                          "Operator Action",
                                                          MessageBoxButtons.OK,
                                                          MessageBoxIcon.Exclamation);

                                    mMaskInPlace = mMaskNeeded[mBaseIndex];
                                }

                                mCurrentPSSetting = mBaseVolts[mLuxLightIndex, mBaseIndex];
                                mPS.Set_ACVoltage(mCurrentPSSetting);

                                mLuxTestSkip = 2;
                                mLuxTestState = LuxTestStates.SETTING_LUX;
                                labAutoState.Text = "Adjusting lux level " + mLuxList[mLuxListIndex];
                            }
                        }
                        else
                        {                            
                            mLuxTestState = LuxTestStates.NEED_DUT;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Does a linear search and returns the first index of val in arr, or -1 when val is absent
        /// or arr is empty.
        /// </summary>
        private int IndexOf(int[] arr, int val)
        {
            for (int i = 0; i < arr.Length; i++)
                if (arr[i] == val)
                    return i;

            return -1;
        }
    }
}
