/*
 * Gathers numeric and UI helpers: standard-deviation extension methods, NumericUpDown conversions,
 * a helper that creates window handles top-down, and a cUtilities class for four-direction (sNSEW)
 * arithmetic, windowed array statistics, save/open file dialogs, hex command-line parsing and
 * string-to-number conversion. Moving_Stdev, Moving_Stdev1 and Reset_Stdev share the same running
 * fields (mNumNCount, mAvg, mLast_Avg, mStdev), so calling more than one of them on one instance
 * mixes their blocks. The byte parsers all go through RemoveCommentSpaces, then split on spaces,
 * then read each token as hex with get_byte. The Convert2 methods report FormatException failures
 * through a callback, which Set_Display_Error_Callback must supply before any of them fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Drawing;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    public static class draderexNumericExtenstions
    {
        /// <summary>
        /// Uses Welford's one-pass update: each value moves the running mean by delta/n, and sum
        /// gathers delta times the distance to the new mean. Dividing by n gives the population
        /// standard deviation, and the square root is stored in the local named variance. Fewer
        /// than two values return 0. Example: 2 and 4 give sum 2 and n 2, so the result is sqrt(1)
        /// = 1.
        /// </summary>
        public static double StdDev(this IEnumerable<double> values)
        {
            double mean = 0.0;
            double sum = 0.0;
            double variance = 0;

            int n = 0;
            foreach (double val in values)
            {

                double k = (double)val;
                n++;
                double delta = k - mean;
                mean += delta / n;
                sum += delta * (k - mean);
            }
            if (1 < n)
                variance = System.Math.Sqrt(sum / (n));

            return variance;
        }
        /// <summary>
        /// Same one-pass calculation as the double overload; each int is widened to double before
        /// the update, so large values do not overflow.
        /// </summary>
        public static double StdDev(this IEnumerable<int> values)
        {
            double mean = 0.0;
            double sum = 0.0;
            double variance = 0;

            int n = 0;
            foreach (int val in values)
            {

                double k = (double)val;
                n++;
                double delta = k - mean;
                mean += delta / n;
                sum += delta * (k - mean);
            }
            if (1 < n)
                variance = System.Math.Sqrt(sum / (n));
            
            return variance;
        }
    }
    public static class draderexNumericUpDownValueExtensions
    {
        /// <summary>
        /// decimal.ToByte drops any fraction toward zero and throws OverflowException when the
        /// value falls outside 0 to 255.
        /// </summary>
        public static byte ByteValue(this System.Windows.Forms.NumericUpDown ctl)
        {
            // You can call this for controls of type NumericUpDown without casting
            return decimal.ToByte(ctl.Value);
        }
        /// <summary>
        /// decimal.ToInt32 drops any fraction toward zero and throws OverflowException when the
        /// value falls outside the int range.
        /// </summary>
        public static int IntValue(this System.Windows.Forms.NumericUpDown ctl)
        {
            // You can call this for controls of type NumericUpDown without casting
            return decimal.ToInt32(ctl.Value);
        }
    }
    public static class ControlHandleExtensions
    {
        /// <summary>
        /// Makes the window handles from the form down to the control, each parent before its
        /// child. Mono makes a child's window under a hidden holding window when its parent has no
        /// window yet and never moves it into the parent, so a tab page drawn on from the form's
        /// constructor would stay unseen.
        /// </summary>
        public static void Create_Handles(this Control ctl)
        {
            // The recursion runs before this control's handle is read, so handles are created from
            // the form down to the control.
            if (ctl.Parent != null) ctl.Parent.Create_Handles();
            // Reading Handle is what creates the window; the value itself is not used.
            IntPtr handle = ctl.Handle;
        }
    }
    class cUtilities
    {
        /// <summary>
        /// Number of values Moving_Stdev gathers before it closes a block.
        /// </summary>
        int mNumNPoints = 100;
        /// <summary>
        /// Values gathered so far in the current block; shared by both moving standard deviation
        /// methods.
        /// </summary>
        int mNumNCount = 0;
        /// <summary>
        /// Sum of squared deviations from mLast_Avg while a block is being filled; holds the
        /// finished deviation only during the closing call.
        /// </summary>
        double mStdev = 0.0;
        /// <summary>
        /// Average of the previous block, used as the reference point for the squared deviations of
        /// the current block.
        /// </summary>
        double mLast_Avg = 0.0;
        /// <summary>
        /// Running sum of the current block, which becomes its average when the block closes.
        /// </summary>
        double mAvg = 0.0;

        /// <summary>
        /// Counts FormatException failures across all Convert2 methods and prefixes each error
        /// message.
        /// </summary>
        int Convert2_error_count = 0;

        public cUtilities()
        {
        }
        /// <summary>
        /// Packs an int as sign and magnitude: bit 7 is set for negatives and the low seven bits
        /// hold the absolute value. Example: -5 gives 0x85, while 200 keeps only its low seven bits
        /// and gives 72. Only -127 to 127 round-trip through FlaggedByte_to_Int.
        /// </summary>
        public byte Int_to_FlaggedByte(int ival)
        {
            byte aa;
            if (ival >= 0x0)
                aa = (Byte)(ival & 0x7f);
            else
                aa = (Byte)(0x80 | (-ival & 0x7f));
            return aa;
        }
        /// <summary>
        /// Reverses Int_to_FlaggedByte: 0x85 gives -5. A byte of 0x80 gives 0, because negating a
        /// zero magnitude is still zero.
        /// </summary>
        public int FlaggedByte_to_Int(byte bval)
        {
            int aa = (bval & 0x7f);
            if (bval > 0x7f)
                aa = -aa;
            return aa;
        }
        /// <summary>
        /// Clears the block counter and deviation and seeds both averages with data, so the next
        /// block measures its spread around that value.
        /// </summary>
        public void Reset_Stdev(int data)
        {
            mNumNCount = 0;
            mStdev = 0.0;
            mAvg = data;
            mLast_Avg = data;
        }
        /// <summary>
        /// Measures spread against the previous block's average, not the current one. Each call
        /// below the count adds data to the sum and its squared distance from mLast_Avg. The call
        /// made once the count reaches speed does not add its data: it divides by speed, returns
        /// the root, and seeds the next block's sum with that data. Every other call returns 0. A
        /// speed of 0 closes a block on every call.
        /// </summary>
        public double Moving_Stdev1(int speed, int data, ref double Avg)
        {
            double ret = 0.0;
            if (mNumNCount >= speed)
            {
                mAvg = mAvg / speed;
                mStdev = mStdev / speed;
                // Passing through float cuts the result to single precision before it is stored
                // back as double.
                mStdev = (float)System.Math.Sqrt(mStdev);
                mLast_Avg = mAvg;	//2nd time through mLast_Avg is avg **********
                mAvg = data;
                mNumNCount = 0;
                ret = mStdev;
                mStdev = 0;
                return ret;
            }
            else
            {
                mNumNCount += 1;
                mAvg += data;
                mStdev += (mLast_Avg - data) * (mLast_Avg - data);
                return 0;
            }
        }
        /// <summary>
        /// Works like Moving_Stdev1 with the block length fixed at mNumNPoints (100) and returns 0
        /// until a block closes.
        /// </summary>
        public double Moving_Stdev(int sum)
        {
            double ret = 0.0;

            if (mNumNCount >= mNumNPoints)
            {
                mAvg = mAvg / mNumNPoints;
                mStdev = mStdev / mNumNPoints;
                mStdev = (float)System.Math.Sqrt(mStdev);

                // A block whose spread is above 6.0 is thrown away: Reset_Stdev seeds both
                // averages with this value, and 0 is returned as for a call that does not close a
                // block.
                if (mStdev > 6.0)  //start again if stdev too high..
                {
                    Reset_Stdev(sum);
                    return 0.0;
                }

                if ((int)mAvg == (int)mLast_Avg)
                {
                    ret = mStdev;
                }

                mLast_Avg = mAvg;
                mAvg = sum;
                mNumNCount = 0;
                ret = mStdev;
                mStdev = 0;
                return ret;
            }
            else
            {
                mNumNCount = mNumNCount + 1;
                mAvg = mAvg + sum;
                mStdev = mStdev + (mLast_Avg - sum) * (mLast_Avg - sum);
                return 0;
            }

        }
        #region --- NSEW ---
        /// <summary>
        /// Fills all four directions with the same value; Set_NSEW(0) is the starting point for the
        /// max scans below.
        /// </summary>
        public sNSEW Set_NSEW(int i)
        {
            sNSEW os;
            os.North = i;
            os.South = i;
            os.East = i;
            os.West = i;
            return os;
        }
        public string Get_NSEW_Text(sNSEW NSEW)
        {
            String str = "N=" + NSEW.North.ToString();
            str += " S=" + NSEW.South.ToString();
            str += " E=" + NSEW.East.ToString();
            str += " W=" + NSEW.West.ToString();
            return str;
        }
        /// <summary>
        /// Each value is followed by a comma and a space, including the last one, so the text ends
        /// in ", ".
        /// </summary>
        public string Get_NSEW_Text_Body(sNSEW NSEW)
        {
            String str = NSEW.North.ToString() + ", ";
            str += NSEW.South.ToString() + ", ";
            str += NSEW.East.ToString() + ", ";
            str += NSEW.West.ToString() + ", ";
            return str;
        }
        public int Get_NSEW_Min(sPacketData pd)
        {
            return Get_NSEW_Min(pd.NSEW);
        }

        /// <summary>
        /// Order of comparison does not matter; any ties return the same value.
        /// </summary>
        public int Get_NSEW_Min(sNSEW NSEW)
        {
            int temp = NSEW.North;
            if (NSEW.South < temp) temp = NSEW.South;
            if (NSEW.West < temp) temp = NSEW.West;
            if (NSEW.East < temp) temp = NSEW.East;
            return temp;
        }
        public int Get_NSEW_Max(sNSEW NSEW)
        {
            int temp = NSEW.North;
            if (NSEW.South > temp) temp = NSEW.South;
            if (NSEW.West > temp) temp = NSEW.West;
            if (NSEW.East > temp) temp = NSEW.East;
            return temp;
        }
        /// <summary>
        /// Gives the largest value seen in each direction separately, so the result may mix
        /// directions from different packets. Because it starts from zero, negative-only directions
        /// and an empty array give 0.
        /// </summary>
        public sNSEW Get_Packet_Max_NSEW(sPacketData[] Packet_Source)
        {
            sNSEW os = Set_NSEW(0);
            for (int i = 0; i < Packet_Source.Length; i++)
            {
                if (Packet_Source[i].NSEW.North > os.North) os.North = Packet_Source[i].NSEW.North;
                if (Packet_Source[i].NSEW.South > os.South) os.South = Packet_Source[i].NSEW.South;
                if (Packet_Source[i].NSEW.East > os.East) os.East = Packet_Source[i].NSEW.East;
                if (Packet_Source[i].NSEW.West > os.West) os.West = Packet_Source[i].NSEW.West;
            }
            return os;
        }

        /// <summary>
        /// Same direction-by-direction maximum as Get_Packet_Max_NSEW, over bare sNSEW values; it
        /// also starts from zero.
        /// </summary>
        public sNSEW Get_Max_NSEW(sNSEW[] NSEW)
        {
            sNSEW os = Set_NSEW(0);
            for (int i = 0; i < NSEW.Length; i++)
            {
                if (NSEW[i].North > os.North) os.North = NSEW[i].North;
                if (NSEW[i].South > os.South) os.South = NSEW[i].South;
                if (NSEW[i].East > os.East) os.East = NSEW[i].East;
                if (NSEW[i].West > os.West) os.West = NSEW[i].West;
            }
            return os;
        }

        /// <summary>
        /// Starts from 0, so a packet whose four values are all negative returns 0.
        /// </summary>
        public double Get_Max_gData(sPacketData gd)
        {
            double d = 0;
            if (gd.NSEW.North > d) d = gd.NSEW.North;
            if (gd.NSEW.South > d) d = gd.NSEW.South;
            if (gd.NSEW.East > d) d = gd.NSEW.East;
            if (gd.NSEW.West > d) d = gd.NSEW.West;
            return d;
        }

        public double SqrtSS(double x, double y)
        {
            return System.Math.Sqrt(x * x + y * y);
        }

        /// <summary>
        /// The four-way sum is divided as an int before it becomes double, so the average is
        /// truncated: 1, 2, 2, 2 give 7 / 4 = 1. The result is the square root of the summed
        /// squared deviations, with no division by four.
        /// </summary>
        public double Calc_Stdev_NSEW(sPacketData gd)
        {
            double avg = (gd.NSEW.North + gd.NSEW.South + gd.NSEW.East + gd.NSEW.West) / 4;
            double n = avg - gd.NSEW.North;
            double s = avg - gd.NSEW.South;
            double e = avg - gd.NSEW.East;
            double w = avg - gd.NSEW.West;
            double stdev = System.Math.Sqrt(n * n + s * s + e * e + w * w);
            return stdev;
        }

        /// <summary>
        /// Subtracts a per-direction offset from the packet's four values and returns the packet.
        /// </summary>
        public sPacketData Offset_NSEW(sNSEW NSEW_Offset, sPacketData Packet)
        {
            Packet.NSEW.North -= NSEW_Offset.North;
            Packet.NSEW.South -= NSEW_Offset.South;
            Packet.NSEW.East -= NSEW_Offset.East;
            Packet.NSEW.West -= NSEW_Offset.West;
            return Packet;
        }

        /// <summary>
        /// Integer division in each direction drops the remainder, and a zero scale in any
        /// direction throws DivideByZeroException.
        /// </summary>
        public sPacketData Scale_NSEW(sNSEW NSEW_Scale, sPacketData Packet)
        {
            Packet.NSEW.North /= NSEW_Scale.North;
            Packet.NSEW.South /= NSEW_Scale.South;
            Packet.NSEW.East /= NSEW_Scale.East;
            Packet.NSEW.West /= NSEW_Scale.West;
            return Packet;
        }

        public int Sum_NSEW_Packet(sPacketData Packet)
        {
            return Sum_NSEW_Data(Packet.NSEW);
        }

        public int Sum_NSEW_Data(sNSEW NSEW)
        {
            return NSEW.North + NSEW.South + NSEW.East + NSEW.West;
        }
        /// <summary>
        /// Like Get_NSEW_Max but it starts from 0, so all-negative input returns 0.
        /// </summary>
        public int Max_NSEW_Data(sNSEW NSEW)
        {
            int m = 0;

            if (NSEW.North > m) m = NSEW.North;
            if (NSEW.South > m) m = NSEW.South;
            if (NSEW.East > m) m = NSEW.East;
            if (NSEW.West > m) m = NSEW.West;
            return m;
        }

        /// <summary>
        /// Scales every direction by the same int factor.
        /// </summary>
        public sNSEW Mpy_NSEW_Data(sNSEW pNSEW, int d)
        {
            sNSEW mNSEW;
            mNSEW.North = pNSEW.North * d;
            mNSEW.South = pNSEW.South * d;
            mNSEW.East = pNSEW.East * d;
            mNSEW.West = pNSEW.West * d;
            return mNSEW;
        }
        /// <summary>
        /// Multiplies direction by direction: North by North, South by South, and so on.
        /// </summary>
        public sNSEW Mpy_NSEW_Data(sNSEW aNSEW, sNSEW bNSEW)
        {
            sNSEW mNSEW;
            mNSEW.North = aNSEW.North * bNSEW.North;
            mNSEW.South = aNSEW.South * bNSEW.South;
            mNSEW.East = aNSEW.East * bNSEW.East;
            mNSEW.West = aNSEW.West * bNSEW.West;
            return mNSEW;
        }

        /// <summary>
        /// Integer division drops the remainder in each direction, and a d of 0 throws
        /// DivideByZeroException.
        /// </summary>
        public sNSEW Div_NSEW_Data(sNSEW pNSEW, int d)
        {
            sNSEW dNSEW;
            dNSEW.North = pNSEW.North / d;
            dNSEW.South = pNSEW.South / d;
            dNSEW.East = pNSEW.East / d;
            dNSEW.West = pNSEW.West / d;
            return dNSEW;
        }
        public sNSEW Sub_NSEW_Data(sNSEW pNSEW, sNSEW nNSEW)
        {
            sNSEW dNSEW;
            dNSEW.North = pNSEW.North - nNSEW.North;
            dNSEW.South = pNSEW.South - nNSEW.South;
            dNSEW.East = pNSEW.East - nNSEW.East;
            dNSEW.West = pNSEW.West - nNSEW.West;
            return dNSEW;
        }
        public sNSEW Add_NSEW_Data(sNSEW pNSEW, int d)
        {
            sNSEW dNSEW;
            dNSEW.North = pNSEW.North + d;
            dNSEW.South = pNSEW.South + d;
            dNSEW.East = pNSEW.East + d;
            dNSEW.West = pNSEW.West + d;
            return dNSEW;
        }
        public sNSEW Add_NSEW_Data(sNSEW pNSEW, sNSEW nNSEW)
        {
            sNSEW dNSEW;
            dNSEW.North = pNSEW.North + nNSEW.North;
            dNSEW.South = pNSEW.South + nNSEW.South;
            dNSEW.East = pNSEW.East + nNSEW.East;
            dNSEW.West = pNSEW.West + nNSEW.West;
            return dNSEW;
        }
        /// <summary>
        /// Integer division truncates toward zero: 3 and 4 average to 3, and -3 and -4 average to
        /// -3.
        /// </summary>
        public sNSEW Avg_NSEW_Data(sNSEW NSEW1, sNSEW NSEW2)
        {
            sNSEW dNSEW;
            dNSEW.North = (NSEW1.North + NSEW2.North) / 2;
            dNSEW.South = (NSEW1.South + NSEW2.South) / 2;
            dNSEW.East = (NSEW1.East + NSEW2.East) / 2;
            dNSEW.West = (NSEW1.West + NSEW2.West) / 2;
            return dNSEW;
        }
        /// <summary>
        /// Three-way average with the same truncation, for example 1, 1, 2 give 1.
        /// </summary>
        public sNSEW Avg_NSEW_Data(sNSEW NSEW1, sNSEW NSEW2, sNSEW NSEW3)
        {
            sNSEW dNSEW;
            dNSEW.North = (NSEW1.North + NSEW2.North + NSEW3.North) / 3;
            dNSEW.South = (NSEW1.South + NSEW2.South + NSEW3.South) / 3;
            dNSEW.East = (NSEW1.East + NSEW2.East + NSEW3.East) / 3;
            dNSEW.West = (NSEW1.West + NSEW2.West + NSEW3.West) / 3;
            return dNSEW;
        }
        /// <summary>
        /// Four-way average with the same truncation, for example 1, 2, 2, 2 give 1.
        /// </summary>
        public sNSEW Avg_NSEW_Data(sNSEW NSEW1, sNSEW NSEW2, sNSEW NSEW3, sNSEW NSEW4)
        {
            sNSEW dNSEW;
            dNSEW.North = (NSEW1.North + NSEW2.North + NSEW3.North + NSEW4.North) / 4;
            dNSEW.South = (NSEW1.South + NSEW2.South + NSEW3.South + NSEW4.South) / 4;
            dNSEW.East = (NSEW1.East + NSEW2.East + NSEW3.East + NSEW4.East) / 4;
            dNSEW.West = (NSEW1.West + NSEW2.West + NSEW3.West + NSEW4.West) / 4;
            return dNSEW;
        }
        /// <summary>
        /// Starts from 0, so the result is never negative.
        /// </summary>
        public double Get_Max_Data(double a, double b, double c, double d)
        {
            double m = 0;

            if (a > m) m = a;
            if (b > m) m = b;
            if (c > m) m = c;
            if (d > m) m = d;

            return m;
        }
        /// <summary>
        /// Subtracts in int so the ushort operands cannot wrap, then clamps at zero: 5 minus 7
        /// gives 0, not 65534.
        /// </summary>
        public ushort Subtract_Short(ushort Data0, ushort Data1)
        {
            int result = Data0 - Data1;	//signed to unsiged
            if (result < 0) result = 0;
            return (ushort)result;
        }


        /// <summary>
        /// Same zero-floored maximum as Get_Max_gData, over the packet's four values.
        /// </summary>
        public double Get_Max_Data(sPacketData Data)
        {
            double m = 0;

            if (Data.NSEW.North > m) m = Data.NSEW.North;
            if (Data.NSEW.South > m) m = Data.NSEW.South;
            if (Data.NSEW.East > m) m = Data.NSEW.East;
            if (Data.NSEW.West > m) m = Data.NSEW.West;

            return m;
        }
        #endregion

        /// <summary>
        /// Signature of the handler that receives Convert2 error messages.
        /// </summary>
        public delegate void Display_Error_Msg(string str);
        public void Set_Display_Error_Callback(Display_Error_Msg callback)
        {
            Display_Error_Callback = callback;
        }
        /// <summary>
        /// Invoked by the Convert2 methods on a FormatException; if it is still null at that point,
        /// the Invoke call throws NullReferenceException.
        /// </summary>
        Display_Error_Msg Display_Error_Callback;

        #region --- Array calculations ---

        /// <summary>
        /// Looks back from the last filled slot (length - 1) over up to samples earlier slots plus
        /// that slot. Example: length 10 and samples 4 check indexes 5 to 9. When length - 1 is not
        /// above samples, it scans from index 0.
        /// </summary>
        public int Calc_Max(int samples, int length, int[] arr)
        {
            int indx = length - 1;
            int first = 0;
            int max = arr[indx];
            if (indx > samples)
                first = indx - samples;

            for (int i = first; i < indx; i++)
            {
                if (arr[i] > max)
                    max = arr[i];
            }
            return max;
        }
        /// <summary>
        /// Uses the same window as the Calc_Max overload above, except that samples 0 returns 0
        /// straight away.
        /// </summary>
        public int Calc_Min(int samples, int length, int[] arr)
        {
            int indx = length - 1;
            if (samples == 0) return 0;
            int min = arr[indx];
            int first = 0;
            if (indx > samples)
                first = indx - samples;

            for (int i = first; i < indx; i++)
            {
                if (arr[i] < min)
                    if (min > 0) min = arr[i];
            }
            return min;
        }

        /// <summary>
        /// Averages the inc slots just before NextArrIndex, where inc is samples, or NextArrIndex
        /// when fewer slots are filled. Example: NextArrIndex 3 and samples 10 average arr[0] to
        /// arr[2] over 3. With NextArrIndex 0 the float division is 0 / 0, which gives NaN.
        /// </summary>
        public float Calc_Avg(int samples, int NextArrIndex, int[] arr)
        {
            if (samples == 0) return 0.0f;

            int inc = samples;
            if (NextArrIndex <= samples)
                inc = NextArrIndex;

            int indx = NextArrIndex - inc;
            float ret = 1.0f;
            float sum = 0.0f;
            for (int i = indx; i < NextArrIndex; i++)
                sum += arr[i];

            ret = sum / inc;
            return ret;
        }
        /// <summary>
        /// Population standard deviation over the same window as Calc_Avg above, using its float
        /// mean.
        /// </summary>
        public float Calc_Stdev(int samples, int NextArrIndex, int[] arr)
        {
            float stdev = 0.0f;
            if (samples == 0) return 0.0f;

            float mean = Calc_Avg(samples, NextArrIndex, arr);

            int inc = samples;
            if (NextArrIndex <= samples)
                inc = NextArrIndex;

            int indx = NextArrIndex - inc;
            for (int i = indx; i < NextArrIndex; i++)
            {
                stdev += (mean - arr[i]) * (mean - arr[i]);
            }
            stdev /= inc;
            stdev = (float)System.Math.Sqrt(stdev);

            return stdev;
        }

        /// <summary>
        /// Scans the first samples entries starting from a maximum of 0, so all-negative data
        /// returns 0.
        /// </summary>
        public int Calc_Max(int samples, int[] arr)
        {
            int i = 0;
            if (samples == 0) return 0;

            int max = 0;

            for (i = 0; i < samples; i++)
            {
                if (arr[i] > max)
                    max = arr[i];
            }
            return max;
        }
        /// <summary>
        /// Starts at 66000 and follows the same rule as the windowed Calc_Min: once the minimum is
        /// 0 or below it no longer changes.
        /// </summary>
        public int Calc_Min(int samples, int[] arr)
        {
            int i = 0;
            if (samples == 0) return 0;
            int min = 66000;

            for (i = 0; i < samples; i++)
            {
                if (arr[i] < min)
                    if (min > 0) min = arr[i];
            }
            return min;
        }

        /// <summary>
        /// Sums into a float, so very large totals lose their low digits.
        /// </summary>
        public float Calc_Avg(int samples, int[] arr)
        {
            int i = 0;
            float ret = 1.0f;
            if (samples == 0) return 0.0f;

            float sum = 0;
            for (i = 0; i < samples; i++)
                sum += arr[i];

            ret = sum / samples;
            return ret;
        }

        /// <summary>
        /// The average is truncated to a whole number through the uint cast before it is returned:
        /// 3 and 4 give 3.5, which returns 3.
        /// </summary>
        public float Calc_Avg(int samples, uint[] arr)
        {
            int i = 0;
            float ret = 1.0f;
            if (samples == 0) return 0.0f;

            float sum = 0;
            for (i = 0; i < samples; i++)
                sum += arr[i];

            ret = (sum / samples);
            return (float)(uint)ret;
        }


        /// <summary>
        /// Population standard deviation around the truncated mean from Calc_Avg. With samples 0
        /// the division is 0 / 0, so the result is NaN.
        /// </summary>
        public float Calc_Stdev(int samples, uint[] arr)
        {
            int i = 0;
            float stdev = 0.0f;

            float mean = Calc_Avg(samples, arr);
            while (i < samples)
            {
                stdev += (mean - arr[i]) * (mean - arr[i]);
                i++;
            }
            stdev = stdev / samples;
            stdev = (float)System.Math.Sqrt(stdev);

            return stdev;
        }


        /// <summary>
        /// Coefficient of variation in percent: the population standard deviation divided by the
        /// truncated mean, times 100. Example: 2 and 4 give mean 3 and deviation 1, so the result
        /// is about 33.3. A mean of 0 makes the float division give infinity or NaN.
        /// </summary>
        public float Calc_StdevP(int samples, uint[] arr)
        {
            int i = 0;
            float stdev = 0.0f;

            float mean = Calc_Avg(samples, arr);
            i = 0;
            while (i < samples)
            {

                stdev += (mean - arr[i]) * (mean - arr[i]);

                i = i + 1;
            }
            stdev = stdev / samples;
            stdev = (float)System.Math.Sqrt(stdev);

            return 100 * stdev / mean;
        }

        #endregion

        /// <summary>
        /// Busy-waits on the calling thread for w ticks of 100 ns each, so 10,000,000 is one
        /// second. On the UI thread the window cannot repaint or take input while it waits.
        /// </summary>
        public void wait(long w)
        {
            long l = DateTime.Now.Ticks;
            while (DateTime.Now.Ticks < l + w)
            {
            }
        }
        /// <summary>
        /// Copies the low byte of l into the red, green and blue channels with opaque alpha, so
        /// higher bits are ignored. Example: 0x1234 gives 0xFF343434.
        /// </summary>
        public Color Set_Gray(uint l)
        {
            uint blue = 0x0, green = 0x0,
                red = 0x0, alpha = 0xff000000;
            red = (l >> 0) & 0xff;
            green = (l << 8) & 0xff00;
            blue = (l << 16) & 0x00ff0000;

            alpha = alpha | blue | green | red;

            return Color.FromArgb((int)alpha);
        }
        #region --- File IO ---
        /// <summary>
        /// Replaces each character that the current platform rejects in file names with '_',
        /// searching again after every replacement.
        /// </summary>
        public string ReplaceInvalidFileNameChars(string str)
        {
            char[] invalidFileNameChars = System.IO.Path.GetInvalidFileNameChars();
            string temp = str; ;
            int idx = temp.IndexOfAny(invalidFileNameChars);
            while (idx >= 0)
            {
                temp = temp.Substring(0, idx) + '_' + temp.Substring(idx + 1);
                idx = temp.IndexOfAny(invalidFileNameChars);
            }
            return temp;
        }
        /// <summary>
        /// Wraps the text in double quotes and doubles any quotes inside it, so a"b becomes "a""b".
        /// </summary>
        public string QuoteText(string str)
        {
            return "\"" + str.Replace("\"", "\"\"") + "\"";
        }
        /// <summary>
        /// Adds the .txt extension to the suggested name and lets the shared dialog method write
        /// one item per line.
        /// </summary>
        public void Print_String_Array_TXT(string filename, ArrayList str1)
        {
            string filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            filename += ".txt";
            Print_String_Array(filter, filename, str1);
        }
        /// <summary>
        /// Adds the .csv extension and writes each item as its own line, with no extra quoting.
        /// </summary>
        public void Print_String_Array_CSV(string filename, ArrayList str1)
        {
            string filter = "CSV (comma delimited) (*.csv)|*.csv";
            filename += ".csv";
            Print_String_Array(filter, filename, str1);
        }
        /// <summary>
        /// Nothing is written if the user cancels the dialog. Each item is written with its
        /// ToString text, and closing the writer also closes the stream from OpenFile.
        /// </summary>
        public void Print_String_Array(string filter, string filename, ArrayList str1)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = filter;
            // FilterIndex counts from 1, so 2 selects the second filter pair, which is "All files"
            // for the text filter.
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;

            saveFileDialog1.FileName = filename;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                System.IO.Stream myStream;
                if ((myStream = saveFileDialog1.OpenFile()) != null)
                {
                    System.IO.StreamWriter myFile = new System.IO.StreamWriter(myStream);
                    for (int i = 0; i < str1.Count; i++)
                        myFile.WriteLine(str1[i]);
                    myFile.Close();
                }
            }
        }

        /// <summary>
        /// Writes one CSV row per item of str1: "tag1",str1[i],"tag2",str2[i]. str2 needs at least
        /// as many items as str1, or the ArrayList indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public void Print_String_Array(string filename, string tag1, ArrayList str1, string tag2, ArrayList str2)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "CSV (comma delimited) (*.csv)|*.csv";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;

            saveFileDialog1.FileName = filename + ".csv";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                System.IO.Stream myStream;
                if ((myStream = saveFileDialog1.OpenFile()) != null)
                {
                    System.IO.StreamWriter myFile = new System.IO.StreamWriter(myStream);
                    for (int i = 0; i < str1.Count; i++)
                        myFile.WriteLine("\"" + tag1 + "\"," + str1[i] + ",\"" + tag2 + "\"," + str2[i]);
                    myFile.Close();
                }
            }
        }
        /// <summary>
        /// Returns an empty array rather than null when the user cancels, so callers can loop over
        /// the result without a check.
        /// </summary>
        public string[] OpenReadFileLines()
        {
            string[] lines = new string[0];

            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.DefaultExt = "txt";
            openFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog1.Multiselect = false;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                lines = System.IO.File.ReadAllLines(openFileDialog1.FileName);
            }
            return lines;
        }
        /// <summary>
        /// Appends the chosen file's lines to the list passed in, so the list must already exist.
        /// </summary>
        public void OpenReadFileLines(ref ArrayList lines)
        {
            string[] ln = OpenReadFileLines();
            lines.AddRange(ln);
        }

        /// <summary>
        /// Keeps only the lines whose first character is x; empty lines are skipped.
        /// </summary>
        private ArrayList GetLinesStart(char x, ArrayList lines_in)
        {
            string temp;
            ArrayList out_list = new ArrayList();
            for (int i = 0; i < lines_in.Count; i++)
            {
                temp = (string)lines_in[i];
                if (temp != "")
                    if (temp[0] == x)
                        out_list.Add(lines_in[i]);
            }
            return out_list;
        }

        /// <summary>
        /// Keeps the lines that do not start with x; empty lines are dropped as well.
        /// </summary>
        public ArrayList RemoveLinesStart(char x, ArrayList lines_in)
        {
            string temp;
            ArrayList out_list = new ArrayList();
            for (int i = 0; i < lines_in.Count; i++)
            {
                temp = (string)lines_in[i];
                if (temp != "")
                    if (temp[0] != x)
                        out_list.Add(lines_in[i]);
            }
            return out_list;
        }

        /// <summary>
        /// Cuts the line at the first '#' or ';' and trims the rest. Example: "W 10 20 # note"
        /// becomes "W 10 20".
        /// </summary>
        public string RemoveCommentSpaces(string line)
        {
            char[] delimiterChars = { '#', ';'};
            int idx = line.IndexOfAny(delimiterChars);
            if (idx >= 0)
                line = line.Remove(idx);
            line = line.Trim();
            return line;
        }
        /// <summary>
        /// Parses a write line of the form "W hex hex ...": "w 10 FF" gives {0x10, 0xFF}. It
        /// returns null when the line is empty after comments are removed, or when the first token
        /// is not W or w. A lone "W" gives an empty array, and bad tokens become 0.
        /// </summary>
        public byte[] WText2Bytes(string line)
        {
		    line = RemoveCommentSpaces(line);
            if (line.Length < 1) return null;
            char[] delimiterChars = { ' ' };
            string[] text = line.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
            if (text[0]!="W" && text[0] != "w") return null;
            byte[] data = new byte[text.Length-1];
            for (int i = 1; i < text.Length; i++)
                data[i-1] = get_byte(text[i]);
            return data;
        }
        /// <summary>
        /// Parses "R address length" with both values in hex and returns the length, or 0 when the
        /// line is rejected. Since a parsed length of 0 also returns 0, the return value cannot
        /// tell the two apart.
        /// </summary>
        public byte RText2Bytes(string line, ref byte add)
        {
		    line = RemoveCommentSpaces(line);
            if (line.Length < 1) return 0;
            char[] delimiterChars = { ' ' };
            string[] text = line.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
            if (text.Length != 3) return 0;
            if (text[0]!="R" && text[0] != "r") return 0;
//			text[2] must be a number between 1 and 0x30
            add = get_byte(text[1]);
			byte len = get_byte(text[2]);
			if(len > 0x30) return 0;
			else return len;
        }

        /// <summary>
        /// Reads every token as a hex byte, with no leading command letter, and returns null for a
        /// line that is empty after comments are removed.
        /// </summary>
        public byte[] Text2Bytes(string line)
        {
		    line = RemoveCommentSpaces(line);
            if (line.Length < 1) return null;
            char[] delimiterChars = { ' ' };
            string[] text = line.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
            byte[] data = new byte[text.Length];
            for (int i = 0; i < text.Length; i++)
                data[i] = get_byte(text[i]);
            return data;
        }
        /// <summary>
        /// NumberStyles.HexNumber accepts bare hex digits only, so "0x10", values above FF and
        /// non-hex text all give 0 instead of an error.
        /// </summary>
        private byte get_byte(string data_b16)
        {
            byte x = 0;
            bool res = byte.TryParse(data_b16, System.Globalization.NumberStyles.HexNumber, null, out x);
            if (res) return x;
            else return 0;
        }

        #endregion

        #region --- NUMERIC CONVERSIONS ---
        /// <summary>
        /// Builds a double from the integer text on each side of the '.', so the fraction is the
        /// digits divided by 10 to the power of their count. Example: "-3.25" gives -3 plus -0.25,
        /// which is -3.25, and "1.05" gives 5 / 100 = 0.05. Text with more than one '.' returns 0,
        /// and more than eight parts overruns the num array.
        /// </summary>
        public double Convert2Double(string text)
        {
            int[] num = new int[8];
            int offset=0;
            double fnum;
            int multiplier=1;
            string[] word = text.Split(new char[] { '.' });
            foreach (string str in word)
                num[offset++] = Convert2Int32(str);

            if (offset == 1)
                return (double)num[0];
            else if (offset == 2)
            {
                for (int i = 0; i < word[1].Length; i++) multiplier *= 10;
                fnum = num[1];
                fnum /= multiplier;
                // The sign is read from the text because "-0.5" parses its integer part as 0;
                // without this check the result would be +0.5.
                if (word[0].Trim().StartsWith("-")) fnum = -fnum;
                fnum += (double)num[0];
                return fnum;
            }
            return 0;

        }
        public double Convert2Double1(string s)
        {
            try
            {
                Double x = Convert.ToDouble(s);
                return x;

            }
            catch (FormatException)
            {
                Convert2_error_count++;
                Display_Error_Callback.Invoke(Convert2_error_count.ToString() + "FormatException in Convert2Double - " + s);
                return 0.0;
            }
        }
        /// <summary>
        /// Convert.ToInt32 returns 0 for a null string and throws OverflowException for values out
        /// of range, which is not caught here.
        /// </summary>
        public int Convert2Int32(string s)
        {
            try
            {
                int x = Convert.ToInt32(s);
                return x;

            }
            catch (FormatException)
            {
                Convert2_error_count++;
                Display_Error_Callback.Invoke(Convert2_error_count.ToString() + "FormatException in Convert2Int32 - " + s);
                return 0;
            }
        }

        /// <summary>
        /// Only FormatException is reported and turned into 0; out-of-range values still throw
        /// OverflowException.
        /// </summary>
        public UInt16 Convert2UInt16(string s)
        {
            try
            {
                UInt16 x = Convert.ToUInt16(s);
                return x;

            }
            catch (FormatException)
            {
                Convert2_error_count++;
                Display_Error_Callback.Invoke(Convert2_error_count.ToString() + "FormatException in Convert2Int32 - " + s);
                return 0;
            }
        }
        /// <summary>
        /// Only FormatException is reported and turned into 0; values above 255 or below 0 still
        /// throw OverflowException.
        /// </summary>
        public byte Convert2Byte(string s)
        {
            try
            {
                byte x = Convert.ToByte(s);
                return x;

            }
            catch (FormatException)
            {
                Convert2_error_count++;
                Display_Error_Callback.Invoke(Convert2_error_count.ToString() + "FormatException in Convert2Int32 - " + s);
                return 0;
            }
        }
        #endregion

        #region --- DRADEREXAll+LightBox ---
        /// <summary>
        /// Indexes 0 to 18 each map to a fixed label, and any other value, including negatives,
        /// returns "LightBox Test".
        /// </summary>
        public String Light_Box_Text(int cnt)
        {
            string mystr = "";
            switch(cnt)
            {
                case  0:	mystr = "WarmLED(1) Off 110V"; break;
				case  1:	mystr = "CoolLED(2) Off 110V"; break;
				case  2:	mystr = "100WIncand Off 110V"; break;
				case  3:	mystr = "3000K(4) Off 110V"; break;
				case  4:	mystr = "3500K(5) Off 110V"; break;
				case  5:	mystr = "4100K(6) Off 110V"; break;
				case  6:	mystr = "5000K(7) Off 110V"; break;
				case  7:	mystr = "6500K(8) Off 110V"; break;
				case  8:	mystr = "Off, Halogen(19) 140V"; break;
				case  9:	mystr = "Off, Halogen(19) 120V"; break;
				case 10:	mystr = "Off, Halogen(19) 90V"; break;
				case 11:	mystr = "Off, Halogen(19) 60V"; break;
				case 12:	mystr = "Off, Halogen(19) 45V"; break;
				case 13:	mystr = "Off, Halogen(19) 30V"; break;
				case 14:	mystr = "4100K(6), Halogen(19) 120V"; break;
				case 15:	mystr = "4100K(6), Halogen(19) 90V"; break;
				case 16:	mystr = "4100K(6), Halogen(19) 60V"; break;
				case 17:	mystr = "4100K(6), Halogen(19) 45V"; break;
				case 18:	mystr = "4100K(6), Halogen(19) 30V"; break;

                default:    mystr = "LightBox Test"; break;
            }
            return mystr;
        }
        #endregion
    }
}
