/*
 * Turns a buffer of four-channel light samples (North, South, East, West) into a gesture record.
 * Each record holds per-sample differences N−S, E−W and two diagonal differences, combined over an
 * entering part and an exiting part of the buffer, plus root-sum-of-squares strengths and compass
 * angles. Create_Gesture_Vector drives it, with Test choosing how the enter and exit parts are
 * picked: single samples at threshold crossings, sums before and after the peak sample, or running
 * sums either side of the buffer midpoint. Get_Angle1 turns each enter and exit N_S/E_W pair into
 * degrees, and Get_Gesture_Vector_Header and Get_Gesture_Vector_Body write the result as
 * comma-separated text.
 */
using System;
using System.Linq;
using System.ComponentModel;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    /// <summary>
    /// Keeps no state between gestures, so one instance can process any number of buffers; apart
    /// from the two enter-exit search limits, every result depends only on the arguments passed in.
    /// </summary>
    class cGestureVector
    {
        //class cGestureVector
        //Description:
        //              This class is used in the de-convolution of gestures.

        #region variables and objects  
      
            //creates the utilites class by way of the object cUtil. This class contains several useful functions 
            cUtilities cUtil = new cUtilities();

            //defines the largest index used when searching for the enter and exit vectors
            public int max_EE_index = 6;
            //defines the mininimum threshold of the enter-exit gesture 
            private double min_EE_thresh = 0.2;
        #endregion

        /// <summary>
        /// Returns the fixed CSV header of 27 column names, the same number of fields that
        /// Get_Gesture_Vector_Body writes for one gesture.
        /// </summary>
        public string Get_Gesture_Vector_Header()
        {
            string Headings;
            Headings = "Test, Count, StartTime, EndTime, ";
            Headings = Headings + "Enter_N, Enter_S, Enter_E, Enter_W, ";
            Headings = Headings + "Enter_N-S, Enter_E-W, Enter_NE-SW, Enter_NW-SE, ";
            Headings = Headings + "Exit_N, Exit_S, Exit_E, Exit_W, ";
            Headings = Headings + "Exit_N-S, Exit_E-W, Exit_NE-SW, Exit_NW-SE, ";
            Headings = Headings + "EnterAngle,  ExitAngle, ";
            Headings = Headings + "SS_NSEW, SS_N-S, SS_E-W, SS_NE-SW, SS_NW-SE";

            return Headings;
        }


        /// <summary>
        /// Builds one CSV row with ", " between fields and none after the last. It holds the count,
        /// the test number, start and end times as HH:mm:ss.fff, the eight enter and eight exit
        /// values, both angles and the five root-sum-of-squares strengths.
        /// </summary>
        public string Get_Gesture_Vector_Body(int Test, int Gesture_Count, sGesture_Vector VectorData, sRawDataArray Gesture_Data )
        {
            string RetString;
            DateTime dt = System.DateTime.Now;

            RetString = Gesture_Count.ToString() + ", ";
            RetString = RetString + VectorData.Test.ToString() + ", ";
            RetString = RetString + VectorData.Start_Time.ToString("HH:mm:ss.fff") + ", ";
            RetString = RetString + VectorData.End_Time.ToString("HH:mm:ss.fff") + ", ";

            RetString = RetString + VectorData.Enter.NSEW.North.ToString() + ", ";
            RetString = RetString + VectorData.Enter.NSEW.South.ToString() + ", ";
            RetString = RetString + VectorData.Enter.NSEW.East.ToString() + ", ";
            RetString = RetString + VectorData.Enter.NSEW.West.ToString() + ", ";
            RetString = RetString + VectorData.Enter.N_S.ToString() + ", ";
            RetString = RetString + VectorData.Enter.E_W.ToString() + ", ";
            RetString = RetString + VectorData.Enter.NE_SW.ToString() + ", ";
            RetString = RetString + VectorData.Enter.NW_SE.ToString() + ", ";

            RetString = RetString + VectorData.Exit.NSEW.North.ToString() + ", ";
            RetString = RetString + VectorData.Exit.NSEW.South.ToString() + ", ";
            RetString = RetString + VectorData.Exit.NSEW.East.ToString() + ", ";
            RetString = RetString + VectorData.Exit.NSEW.West.ToString() + ", ";
            RetString = RetString + VectorData.Exit.N_S.ToString() + ", ";
            RetString = RetString + VectorData.Exit.E_W.ToString() + ", ";
            RetString = RetString + VectorData.Exit.NE_SW.ToString() + ", ";
            RetString = RetString + VectorData.Exit.NW_SE.ToString() + ", ";

            RetString = RetString + VectorData.Enter_Angle.ToString() + ", ";
            RetString = RetString + VectorData.Exit_Angle.ToString() + ", ";

            RetString = RetString + VectorData.SS_Strength.NSEW.ToString() + ", ";
            RetString = RetString + VectorData.SS_Strength.N_S.ToString() + ", ";
            RetString = RetString + VectorData.SS_Strength.E_W.ToString() + ", ";
            RetString = RetString + VectorData.SS_Strength.NE_SW.ToString() + ", ";
            RetString = RetString + VectorData.SS_Strength.NW_SE.ToString();

            return RetString;
        }



        /// <summary>
        /// Fills every field of the returned struct, which C# requires before a struct local can be
        /// returned. Start_Time comes from the buffer and End_Time is the moment of this call.
        /// SS_Strength and Max are computed the same way for every Test value; only Enter and Exit
        /// depend on Test.
        /// </summary>
        public sGesture_Vector Create_Gesture_Vector( int Test, sRawDataArray Gesture_Data)
        {
            sGesture_Vector GestureVector;
            sGesture_Diff GestureEnter;
            sGesture_Diff GestureExit;

            // Zero vectors give defined results when Test is outside 0–3, or when Get_All_Vectors
            // returns early on fewer than four samples. The ref arguments also need assigned
            // values. With both left at zero, Get_Angle1(0, 0) yields 90 for each angle.
            GestureEnter = Init_Gesture_Vector();
            GestureExit = Init_Gesture_Vector();
            GestureVector.Start_Time = Gesture_Data.Start_Time;
            GestureVector.End_Time = System.DateTime.Now;
            GestureVector.SS_Strength = Get_SSS_Strength( Gesture_Data );
            GestureVector.Max = Get_Max_Vector(Gesture_Data);
            switch (Test)
            {
                case 0:
                    // Test 0: each side is the single sample where the signal crosses half of its
                    // reference level, clamped by max_EE_index and min_EE_thresh.
                    GestureEnter = Get_Enter_Vector(0.5, Gesture_Data);
                    GestureExit = Get_Exit_Vector(0.5, Gesture_Data);
                    break;
                case 1:
                    // Test 1: enter sums the samples before Peak_GProx_Index and exit sums the
                    // peak and everything after it.
                    GestureEnter = Get_Strength(true, Gesture_Data);
                    GestureExit = Get_Strength(false, Gesture_Data);
                    break;
                case 2:
                    // Tests 2 and 3 split the buffer at its midpoint. True returns the shorter
                    // running sums that leave out the middle samples; false returns the longer
                    // ones that include them.
                    Get_All_Vectors(true, Gesture_Data, ref GestureEnter, ref GestureExit);

                    break;
                case 3:
                    Get_All_Vectors( false,Gesture_Data, ref GestureEnter, ref GestureExit);
                    break;
                    
            }
            GestureVector.Enter = GestureEnter;
            GestureVector.Exit = GestureExit;
            // Angles use only the N_S and E_W differences; the diagonal fields do not affect them.
            GestureVector.Enter_Angle = Get_Angle1(GestureEnter.N_S, GestureEnter.E_W);
            GestureVector.Exit_Angle = Get_Angle1(GestureExit.N_S, GestureExit.E_W);
            GestureVector.Test = Test;

            return GestureVector;


        }


        /// <summary>
        /// Splits the buffer around its middle and accumulates only N_S and E_W through
        /// JIMR_Cumulate_Vector, so the outputs' diagonals and channels keep their initialised
        /// values. For Length 8, x true gives Enter = samples 0–2 and Exit = samples 5–7, while x
        /// false gives Enter = 0–3 and Exit = 4–7. For Length 7, x true gives 0–2 and 4–6, while x
        /// false gives 0–3 and 3–6, so the middle sample lands in both. With fewer than four
        /// samples, Enter and Exit are left as passed in.
        /// </summary>
        public void Get_All_Vectors(bool x, sRawDataArray Gesture_Data, ref sGesture_Diff Enter, ref sGesture_Diff Exit)
        {
            if(Gesture_Data.Length < 4)
                return;
            int ArrayLength = Gesture_Data.Length;
            sGesture_Diff Enter_Data = Init_Gesture_Vector();
            sGesture_Diff Exit_Data = Init_Gesture_Vector();
            sGesture_Diff EnterVector = Init_Gesture_Vector();
            sGesture_Diff EnterCumulativeVector = Init_Gesture_Vector();
            sGesture_Diff ExitVector = Init_Gesture_Vector();
            sGesture_Diff ExitCumulativeVector = Init_Gesture_Vector();
            sGesture_Diff RetVector = Init_Gesture_Vector();
            bool IsEven;
            int GestureMid = ArrayLength / 2;    // trunctuate: i.e. round down
            int LeftMid;
            int LeftExitMid;
            int RightMid;
            int RightEnterMid;
            // Even lengths have two middle samples, so LeftMid and RightMid differ; odd lengths
            // have one, so both point at it.
            if (Gesture_Data.Length % 2 == 0)
            {
                IsEven = true;
                LeftMid = GestureMid - 1;
                LeftExitMid = GestureMid - 2;
                RightMid = GestureMid;
                RightEnterMid = GestureMid + 1;
            }
            else
            {
                IsEven = false;
                LeftMid = GestureMid;
                LeftExitMid = GestureMid - 1;
                RightMid = GestureMid;
                RightEnterMid = GestureMid + 1;
            }

            for (int LIndex = 0; LIndex < ArrayLength; LIndex++)
            {
                RetVector = Get_Vector(LIndex, Gesture_Data);

                // Samples up to LeftExitMid go into both cumulative vectors, and Exit_Data and
                // Enter_Data keep a copy after each step. Because sGesture_Diff is a struct, later
                // resets of the cumulative vectors do not change those copies.
                if (LIndex <= LeftExitMid)
                {
                    JIMR_Cumulate_Vector(RetVector, ref ExitCumulativeVector);
                    Exit_Data = ExitCumulativeVector;
                    JIMR_Cumulate_Vector(RetVector, ref EnterCumulativeVector);
                    Enter_Data = EnterCumulativeVector;
                }


                else if (LIndex >= RightEnterMid)
                {
                    // Resetting here only affects EnterCumulativeVector; Enter_Data already holds
                    // its final copy.
                    EnterCumulativeVector = Init_Gesture_Vector();
                    JIMR_Cumulate_Vector(RetVector, ref EnterVector);
                    JIMR_Cumulate_Vector(RetVector, ref ExitVector);
                }

                else
                {
                    // The left middle sample extends only the enter running sum, so Enter_Data
                    // ends one sample later than Exit_Data. Both branches below do the same thing.
                    if (LIndex == LeftMid)
                    {
                        ExitCumulativeVector = Init_Gesture_Vector();

                        if (IsEven)
                        {
                            JIMR_Cumulate_Vector(RetVector, ref EnterCumulativeVector);
                            Enter_Data = EnterCumulativeVector;
                        }
                        else
                        {

                            sGesture_Diff vec1 = RetVector;
                            JIMR_Cumulate_Vector(vec1, ref EnterCumulativeVector);
                            Enter_Data = EnterCumulativeVector;
                        }
                    }
                    // The right middle sample starts the exit running sum ExitVector, which
                    // EnterVector does not include; for an odd length this is the same sample just
                    // added to Enter_Data.
                    if (LIndex == RightMid)
                    {
                        if (IsEven)
                        {
                            EnterCumulativeVector = Init_Gesture_Vector();
                            JIMR_Cumulate_Vector(RetVector, ref ExitVector);
                        }
                        else
                        {
                            sGesture_Diff vec1 = RetVector;
                            JIMR_Cumulate_Vector(vec1, ref ExitVector);
                        }
                    }
                }
                
            }

            // x selects the returned pair: true gives the shorter sums Exit_Data and EnterVector,
            // false the longer Enter_Data and ExitVector.
            if (x)
            {
                Enter = Exit_Data;
                Exit = EnterVector;
            }
            else
            {
                Enter = Enter_Data;
                Exit = ExitVector;
            }

        }


        /// <summary>
        /// Adds only N_S and E_W of vec1 into vec2, leaving vec2's other fields untouched. A sample
        /// is skipped when cUtil.Sum_NSEW_Data of its channels, halved with integer division,
        /// reaches 1020. For example, 2040 halves to 1020 and is skipped, while 2038 halves to 1019
        /// and is added.
        /// </summary>
        public void JIMR_Cumulate_Vector(sGesture_Diff vec1, ref sGesture_Diff vec2)
        {
            int Sum = cUtil.Sum_NSEW_Data(vec1.NSEW)/2;
            if (Sum < 1020)
            {
                vec2.N_S = vec2.N_S + vec1.N_S;
                vec2.E_W = vec2.E_W + vec1.E_W;
            }
        }

        /// <summary>
        /// Sums squares over the buffer's Length samples for each channel and each difference, then
        /// takes integer square roots to give a root-sum-of-squares strength per field. Example:
        /// North readings 3 and 4 give 9 + 16 = 25, stored as 5. The sums are plain int, so results
        /// hold only while each total stays within int range.
        /// </summary>
        public sGesture_Diff Get_SSS_Strength(sRawDataArray Gesture_Data)
        {
            sGesture_Diff sssStrength;
            sssStrength.NSEW = Get_NSEW_Strength_SS(Gesture_Data);
            sssStrength.N_S = Get_dNorth_Strength_SS(Gesture_Data);
            sssStrength.E_W = Get_dEast_Strength_SS(Gesture_Data);
            sssStrength.NE_SW = Get_dNE_Strength_SS(Gesture_Data);
            sssStrength.NW_SE = Get_dNW_Strength_SS(Gesture_Data);
            sssStrength.Index = 0;
            sssStrength = Sqrt_Strength(sssStrength);
            return sssStrength;
        }



        /// <summary>
        /// Returns a new struct rather than changing the argument. Each square root is truncated
        /// toward zero, so 24 becomes 4 and 25 becomes 5.
        /// </summary>
        public sGesture_Diff Sqrt_Strength( sGesture_Diff nStrength)
        {
            sGesture_Diff sssStrength = new sGesture_Diff();

            sssStrength.NSEW.North = (int)Math.Sqrt((double)nStrength.NSEW.North);
            sssStrength.NSEW.South = (int)Math.Sqrt((double)nStrength.NSEW.South);
            sssStrength.NSEW.East = (int)Math.Sqrt((double)nStrength.NSEW.East);
            sssStrength.NSEW.West = (int)Math.Sqrt((double)nStrength.NSEW.West);
            sssStrength.N_S = (int)Math.Sqrt((double)nStrength.N_S); ;
            sssStrength.E_W = (int)Math.Sqrt((double)nStrength.E_W);
            sssStrength.NE_SW = (int)Math.Sqrt((double)nStrength.NE_SW);
            sssStrength.NW_SE = (int)Math.Sqrt((double)nStrength.NW_SE);
            sssStrength.Index = 0;
            return sssStrength;
        }
  
        /// <summary>
        /// Squares each channel separately and sums over the first Length samples, not the whole
        /// RawData array.
        /// </summary>
        public sNSEW Get_NSEW_Strength_SS(sRawDataArray Gesture_Data)
        {
            sNSEW NSEW;
            NSEW.North = 0;
            NSEW.South = 0;
            NSEW.East = 0;
            NSEW.West = 0;
            for (int i = 0; i < Gesture_Data.Length; i++)
            {
                NSEW.North = NSEW.North + (Gesture_Data.RawData[i].NSEW.North * Gesture_Data.RawData[i].NSEW.North);
                NSEW.South = NSEW.South + (Gesture_Data.RawData[i].NSEW.South * Gesture_Data.RawData[i].NSEW.South);
                NSEW.East = NSEW.East + (Gesture_Data.RawData[i].NSEW.East * Gesture_Data.RawData[i].NSEW.East);
                NSEW.West = NSEW.West + (Gesture_Data.RawData[i].NSEW.West * Gesture_Data.RawData[i].NSEW.West);
            }
            return NSEW;
        }
        /// <summary>
        /// Sums (North − South) squared over the first Length samples; readings (5,2) and (1,4)
        /// give 9 + 9 = 18.
        /// </summary>
        public int Get_dNorth_Strength_SS(sRawDataArray Gesture_Data)
        {
            int diff;
            int Sum_Squares = 0;
            for (int i = 0; i < Gesture_Data.Length; i++)
            {
                diff = (Gesture_Data.RawData[i].NSEW.North - Gesture_Data.RawData[i].NSEW.South);
                Sum_Squares = Sum_Squares + (diff * diff);
            }
            return Sum_Squares;
        }
        /// <summary>
        /// Same as Get_dNorth_Strength_SS but for East − West.
        /// </summary>
        public int Get_dEast_Strength_SS(sRawDataArray Gesture_Data)
        {
            int diff;
            int Sum_Squares = 0;
            for (int i = 0; i < Gesture_Data.Length; i++)
            {
                diff = (Gesture_Data.RawData[i].NSEW.East - Gesture_Data.RawData[i].NSEW.West);
                Sum_Squares = Sum_Squares + (diff * diff);
            }
            return Sum_Squares;
        }


        /// <summary>
        /// Compares the North+West half against the South+East half, each halved with integer
        /// division. Example: N=5, W=4, S=1, E=2 gives 9/2 = 4 and 3/2 = 1, a difference of 3,
        /// adding 9 to the sum.
        /// </summary>
        public int Get_dNW_Strength_SS(sRawDataArray Gesture_Data)
        {
            int Diag_1;
            int Diag_2;
            int d1_m_d2;
            int Sum_Squares = 0;
            for (int i = 0; i < Gesture_Data.Length; i++)
            {
                Diag_1 = (Gesture_Data.RawData[i].NSEW.North + Gesture_Data.RawData[i].NSEW.West) / 2;
                Diag_2 = (Gesture_Data.RawData[i].NSEW.South + Gesture_Data.RawData[i].NSEW.East) / 2;
                d1_m_d2 = (Diag_1-Diag_2);
                Sum_Squares = Sum_Squares + (d1_m_d2 * d1_m_d2);

            }
            return Sum_Squares;
        }
        /// <summary>
        /// Mirror of Get_dNW_Strength_SS, comparing the North+East half against the South+West
        /// half.
        /// </summary>
        public int Get_dNE_Strength_SS(sRawDataArray Gesture_Data)
        {
            int Diag_1;
            int Diag_2;
            int d1_m_d2;
            int Sum_Squares = 0;
            for (int i = 0; i < Gesture_Data.Length; i++)
            {
                Diag_1 = (Gesture_Data.RawData[i].NSEW.North + Gesture_Data.RawData[i].NSEW.East) / 2;
                Diag_2 = (Gesture_Data.RawData[i].NSEW.South + Gesture_Data.RawData[i].NSEW.West) / 2;
                d1_m_d2 = (Diag_1 - Diag_2);
                Sum_Squares = Sum_Squares + (d1_m_d2 * d1_m_d2);

            }
            return Sum_Squares;
        }

        /// <summary>
        /// Reports the peak sample and whether it has at least two samples before it and one after
        /// it within Length. With Length 10, index 8 gives 10 − 8 = 2, so it is centred and NSEW is
        /// the cUtil.Sum_NSEW_Data value of sample 8. Index 9 or index 1 returns Centered false
        /// with NSEW 0.
        /// </summary>
        public sGesture_Max Get_Max_Vector(sRawDataArray Gesture_Data)
        {
            sGesture_Max GestureMax;
            GestureMax.NSEW = 0;
            GestureMax.Centered = true;
            GestureMax.Index = Gesture_Data.Peak_GProx_Index;
            if (GestureMax.Index <= 1)
            {
                GestureMax.Centered = false;
                return GestureMax;
            }
            if ((Gesture_Data.Length - GestureMax.Index) <= 1)
            {
                GestureMax.Centered = false;
                return GestureMax;
            }
            GestureMax.NSEW = cUtil.Sum_NSEW_Data(Gesture_Data.RawData[GestureMax.Index].NSEW);

            return GestureMax;

        }

        /// <summary>
        /// Turns one sample into a difference vector: channels added onto the initialised channels,
        /// N_S = North − South, E_W = East − West, and diagonals from integer halves. Example:
        /// N=10, S=2, E=6, W=4 gives N_S 8, E_W 2, NE_SW = 8 − 3 = 5 and NW_SE = 7 − 4 = 3.
        /// </summary>
        public sGesture_Diff Get_Vector(int index, sRawDataArray gd)
        {
            sGesture_Diff gv = Init_Gesture_Vector();
            // An index above Length returns the initialised vector unchanged, with Index 0.
            if (index > gd.Length)
                return gv;
            gv.Index = index;
            gv.NSEW.North = gv.NSEW.North + gd.RawData[index].NSEW.North;
            gv.NSEW.South = gv.NSEW.South + gd.RawData[index].NSEW.South;
            gv.NSEW.East = gv.NSEW.East + gd.RawData[index].NSEW.East;
            gv.NSEW.West = gv.NSEW.West + gd.RawData[index].NSEW.West;
            gv.N_S = gd.RawData[index].NSEW.North - gd.RawData[index].NSEW.South;
            gv.E_W = gd.RawData[index].NSEW.East - gd.RawData[index].NSEW.West;
            int diag1 = (gd.RawData[index].NSEW.North + gd.RawData[index].NSEW.East) / 2;
            int diag2 = (gd.RawData[index].NSEW.North + gd.RawData[index].NSEW.West) / 2;
            int diag3 = (gd.RawData[index].NSEW.South + gd.RawData[index].NSEW.East) / 2;
            int diag4 = (gd.RawData[index].NSEW.South + gd.RawData[index].NSEW.West) / 2;
            gv.NE_SW = diag1 - diag4;
            gv.NW_SE = diag2 - diag3;

            return gv;

        }

        /// <summary>
        /// Assigns every field, as a struct local needs before it is returned; the channel values
        /// come from cUtil.Set_NSEW(0).
        /// </summary>
        public sGesture_Diff Init_Gesture_Vector()
        {
            sGesture_Diff gv;
            gv.Index = 0;
            gv.E_W = 0;
            gv.N_S = 0;
            gv.NE_SW = 0;
            gv.NW_SE = 0;

            gv.NSEW = cUtil.Set_NSEW(0);
            return gv;
        }



        /// <summary>
        /// Unlike Get_All_Vectors, this sums whole channels before forming the differences, and
        /// fills NSEW and both diagonals too. With the peak at 3, enter covers samples 0–2 and exit
        /// starts at sample 3. A peak at index 0 leaves the enter loop empty, so every field is 0.
        /// </summary>
        public sGesture_Diff Get_Strength(bool enter, sRawDataArray gd)
        {
            int max = gd.Peak_GProx_Index;
            int rdal = gd.RawData.Length;
            sGesture_Diff gv;
            sNSEW NSEW;
            NSEW.North = 0;
            NSEW.South = 0;
            NSEW.East = 0;
            NSEW.West = 0;
            int diag1 = 0;
            int diag2 = 0;
            int diag3 = 0;
            int diag4 = 0;


            int start = max;
            int end = rdal;
            if (enter)
            {
                start = 0;
                end = max;
            }

            // The enter sum covers samples [0, peak) and the exit sum covers [peak,
            // RawData.Length). The exit range uses the array length, not Length. The diagonal
            // terms add each sample's own halves once.
            for (int lp = start; lp < end; lp++)
            {
                NSEW.North = NSEW.North + gd.RawData[lp].NSEW.North;
                NSEW.South = NSEW.South + gd.RawData[lp].NSEW.South;
                NSEW.East = NSEW.East + gd.RawData[lp].NSEW.East;
                NSEW.West = NSEW.West + gd.RawData[lp].NSEW.West;
                diag1 += (gd.RawData[lp].NSEW.North + gd.RawData[lp].NSEW.East) / 2;
                diag2 += (gd.RawData[lp].NSEW.North + gd.RawData[lp].NSEW.West) / 2;
                diag3 += (gd.RawData[lp].NSEW.South + gd.RawData[lp].NSEW.East) / 2;
                diag4 += (gd.RawData[lp].NSEW.South + gd.RawData[lp].NSEW.West) / 2;
            }
            gv.NSEW = NSEW;
            gv.N_S = NSEW.North - NSEW.South;
            gv.E_W = NSEW.East - NSEW.West;
            gv.NE_SW = diag1 - diag4;
            gv.NW_SE = diag2 - diag3;
            gv.Index = 0;

            return gv;

        }

        /// <summary>
        /// Finds where the signal first rises above a fraction of the middle sample's GProxMax
        /// (Length/2, not the peak). A middle GProxMax of 100 with level 0.5 gives a threshold of
        /// 50, so readings 10, 30, 60 return index 2. If nothing before Peak_GProx_Index crosses,
        /// the peak index is returned; a one-sample buffer returns 0.
        /// </summary>
        public int Search_Enter_Level(double level, sRawDataArray Gesture_Data)
        {
            int index = 0;
 
            if (Gesture_Data.Length == 1)
                return 0;

            double max_9 = Gesture_Data.RawData[Gesture_Data.Length/2].GProxMax * level;

            for (index = 0; index < Gesture_Data.Peak_GProx_Index; index++)
                if (Gesture_Data.RawData[index].GProxMax > max_9)
                    break;
            return index;
          

        }
        /// <summary>
        /// Picks one sample as the enter vector. The level crossing is capped at max_EE_index,
        /// moved to the min_EE_thresh crossing if that is at or after it, then capped at twice
        /// max_EE_index. With max_EE_index 6, a crossing at 9 becomes 6; a min crossing at 3 leaves
        /// 6, while one at 14 gives 14, capped to 12.
        /// </summary>
        public sGesture_Diff Get_Enter_Vector(double level, sRawDataArray Gesture_Data)
        {
            int enter_9 = Search_Enter_Level(level, Gesture_Data);

            if (enter_9 > max_EE_index)
                enter_9 = max_EE_index;
            int enter_min =Search_Enter_Level(min_EE_thresh, Gesture_Data);
            if (enter_min >= enter_9)
                enter_9 = enter_min;
            if (enter_9 > (max_EE_index * 2))
                enter_9 = (max_EE_index * 2);
          return Get_Vector(enter_9, Gesture_Data);

        }

        /// <summary>
        /// Scans backward from Length − 1 toward Peak_GProx_Index and returns the first index whose
        /// GProxMax exceeds half of level × the peak's GProxMax. A peak GProxMax of 200 with level
        /// 0.5 gives 100, so a sample must exceed 50. If nothing after the peak qualifies, the peak
        /// index is returned; a one-sample buffer returns 0.
        /// </summary>
        public int Search_Exit_Level(double level, sRawDataArray Gesture_Data)
        {
            int index = 0;

            if (Gesture_Data.Length == 1)
                return 0;
            double max_9 = Gesture_Data.RawData[Gesture_Data.Peak_GProx_Index].GProxMax * level;
            for (index = (Gesture_Data.Length-1); index > Gesture_Data.Peak_GProx_Index; index--)
            {
                double gprox = Gesture_Data.RawData[index].GProxMax;
                if (gprox > (max_9 * 0.5))
                    return index;
                else if (gprox > (max_9 * 1.5))
                    return (index-1);
            }
            return index;
        }

        /// <summary>
        /// Picks one sample as the exit vector by counting back from the end. With Length 20 and
        /// max_EE_index 6, a search result of 10 gives a count of 9, clamped to 6, so index 13. A
        /// min_EE_thresh result of 8 then wins, giving a count of 11, which is within 12. A min
        /// result of 5 would give a count of 14, cut to 12, so index 7. Before the min step, a
        /// result of 19 becomes 18.
        /// </summary>
        public sGesture_Diff Get_Exit_Vector(double level, sRawDataArray Gesture_Data)
        {
            int exit_4 = -1;
            int exit_9 = Search_Exit_Level(level, Gesture_Data);
            // exit_4 counts how many samples sit between the crossing and the end. It is clamped
            // to max_EE_index and, with more than one sample, to at least 1, and then to no more
            // than twice max_EE_index, before being converted back to an index.
            exit_4 = (Gesture_Data.Length-1) - exit_9;

            if (exit_4 > max_EE_index)
                exit_4 = max_EE_index;
            if (exit_4 == 0 && Gesture_Data.Length > 1)
                exit_4 = 1;
            exit_9 = (Gesture_Data.Length - 1) - exit_4;
            int exit_min = Search_Exit_Level(min_EE_thresh, Gesture_Data);
            if (exit_min < exit_9)
                exit_9 = exit_min;
            exit_4 = (Gesture_Data.Length - 1) - exit_9;
            if (exit_4 > max_EE_index*2)
            {
                exit_4 = (max_EE_index * 2);
                exit_9 = (Gesture_Data.Length - 1) - exit_4;
            }
            return Get_Vector(exit_9, Gesture_Data);
        }

        /// <summary>
        /// Euclidean magnitude truncated to int; (3, 4) gives 5.
        /// </summary>
        public int Get_Mag1(double North, double East)
        {
            int Mag;
            Mag = (int)Math.Sqrt(North * North + East * East);
            if (Mag < 0)
                Mag = 0;
            return Mag;
        }


        /// <summary>
        /// Converts an N_S/E_W pair into a compass angle in degrees, clockwise from North toward
        /// East. The acute angle atan(|E|/|N|), converted at 57.3 degrees per radian, is placed in
        /// its quadrant and truncated to int.
        /// </summary>
        public int Get_Angle1(double North, double East)
        {
            double theta;
            double atan_m;
            // A North of 0 skips the division and uses 90, which becomes 90 for East ≥ 0 and 270
            // for East < 0; (0, 0) gives 90.
            if (North == 0)
                atan_m = 90;
            else
                atan_m =(Math.Atan(Math.Abs(East)/Math.Abs(North)) * 57.3);
            // Example: (−10, 10) gives 45, then 180 − 45 = 135. Due North (10, 0) falls into the
            // third branch and gives 360, not 0.
            if ((North <= 0) && (East >= 0))
                theta = 180 - atan_m;
            else if ((North <= 0) && (East <= 0))
                theta = 180 + atan_m;
            else if ((North >= 0) && (East <= 0))
                theta = 360 - atan_m;
            else 
                theta = atan_m;
         
            if (theta < 0)
                theta = 0;
            return (int)theta;
        }

 
        /// <summary>
        /// Runs each of the first Length samples through Get_Vector and records, for each measure,
        /// the index of its largest or smallest value. Strict comparisons keep the earliest index
        /// on ties. Maxima start at 0, so a measure never above 0 reports index 0; minima start at
        /// 2000, so a value must drop below 2000 to count. An empty buffer returns all zeros.
        /// </summary>
        public sGesture_Indexes Get_Gesture_Indexes(sRawDataArray Gesture_Data)
        {
            sGesture_Indexes MaxIndexes;
            int Index = 0;
            double Max_SumNSEW = 0;
            double Max_dNorth = 0;
            double Max_dEast = 0;
            double Max_dNE = 0;
            double Max_dNW = 0;
            double Min_dNorth = 2000;
            double Min_dEast = 2000;
            double Min_dNE1 = 2000;
            double Min_dNW1 = 2000;

            MaxIndexes.Max_SumNSEW = Index;
            MaxIndexes.Max_dNorth = Index;
            MaxIndexes.Max_dEast = Index;
            MaxIndexes.Min_dNorth = Index;
            MaxIndexes.Min_dEast = Index;
            MaxIndexes.Max_dNE = Index;
            MaxIndexes.Max_dNW = Index;
            MaxIndexes.Min_dNE = Index;
            MaxIndexes.Min_dNW = Index;
            sGesture_Diff LVec;
            for (int index = 0; index < Gesture_Data.Length; index++)
            {
                LVec = Get_Vector(index, Gesture_Data);
                int Sum = cUtil.Sum_NSEW_Data(LVec.NSEW);
                if (Sum > Max_SumNSEW)
                {
                    MaxIndexes.Max_SumNSEW = index;
                    Max_SumNSEW = Sum;
                }
            	if (LVec.N_S > Max_dNorth)
                {
                    MaxIndexes.Max_dNorth = index;
                    Max_dNorth = LVec.N_S;
                }
                if (LVec.E_W > Max_dEast)
                {
                    MaxIndexes.Max_dEast = index;
                    Max_dEast = LVec.E_W;
                }
                if (LVec.N_S < Min_dNorth)
                {
                    MaxIndexes.Min_dNorth = index;
                    Min_dNorth = LVec.N_S;
                }
                if (LVec.E_W < Min_dEast)
                {
                    MaxIndexes.Min_dEast = index;
                    Min_dEast = LVec.E_W;
                }
                if (LVec.NE_SW > Max_dNE)
                {
                    MaxIndexes.Max_dNE = index;
                    Max_dNE = LVec.NE_SW;
                }
                if (LVec.NW_SE > Max_dNW)
                {
                    MaxIndexes.Max_dNW = index;
                    Max_dNW = LVec.NW_SE;
                }
                if (LVec.NE_SW < Min_dNE1)
                {
                    MaxIndexes.Min_dNE = index;
                    Min_dNE1 = LVec.NE_SW;
                }
                if (LVec.NW_SE < Min_dNW1)
                {
                    MaxIndexes.Min_dNW = index;
                    Min_dNW1 = LVec.NW_SE;
                }

            }
            return MaxIndexes;
        }
    }
}
