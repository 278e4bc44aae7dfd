/*
 * Drives a light and proximity sensor form: sensor settings, proximity thresholds, lux-equation
 * calibration, a proximity histogram, logging, plot scaling and an automated distance sweep. Event
 * handlers read text boxes through m_Util and push settings into the sensor object, passing the
 * shared Chip structure by ref so every call sees and updates the same device state. Lux
 * calibration fills fluorescent, incandescent and optional dimmed rows of lux and channel counts,
 * solves a two-segment equation from them, and keeps the result in the m_Cust fields and in points
 * on m_LuxEqScope. The histogram and the distance test wait for the sensor's m_Prox_Index to reach
 * SAMPLES, and the distance test sets it back to zero to start the next batch.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace DigitalLightSensor
{
    public partial class cTSL2771_FORM : System.Windows.Forms.Form, IChildClosing
    {
        #region WaitTime

        private void WaitTime_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            WaitTime_Changed_Functional();
        }

        /// <summary>
        /// Converts the typed wait time from milliseconds to whole microseconds, so 2.5 ms becomes
        /// 2500 us and any fraction below 1 us is cut off by the cast. The label shows the value
        /// read back from the sensor object rather than the typed one. The timer is reset so that
        /// the next sample uses the new timing.
        /// </summary>
        private void WaitTime_Changed_Functional()
        {
            double Wait_Time_ms;
            uint Wait_Time_us;

            Wait_Time_ms = m_Util.Convert2Double(nFcnWaitTime.Text);           
            Wait_Time_us = (uint)(1000 * Wait_Time_ms);

            mTSL2771_Sensor.APP_Dev_Set_Wait_Time_us(ref Chip, Wait_Time_us);
            nFcnWTime.Text = ((double)mTSL2771_Sensor.APP_Dev_Get_Wait_Time_us(ref Chip) / 1000).ToString() + " ms";

            Reset_Timer();
        }

        #endregion WaitTime

        #region ProxPower

        private void ProxPower_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ProxPower_Changed_Functional();
        }

        private void ProxPower_Changed_Functional()
        {
            Set_ProxPower((byte)nFcnProxPower.SelectedIndex);
            // The displayed proximity time is the sum of the proximity time and the pulse time in
            // microseconds, shown in milliseconds with two decimals.
            double temp = (mTSL2771_Sensor.APP_Dev_Get_Prox_Time_us(ref Chip) + mTSL2771_Sensor.APP_DEV_Get_Prox_Pulse_us(ref Chip)) / 1000.0;
            nFcnProxTime.Text = temp.ToString("F2") + " ms";
            Reset_Timer();
        }

        /// <summary>
        /// Writes the power index to the sensor first and then reselects it in the combo box, so
        /// the box shows the index that was actually applied.
        /// </summary>
        private void Set_ProxPower(byte index)
        {
            mTSL2771_Sensor.Set_Prox_Power2(ref Chip, index);
            nFcnProxPower.SelectedIndex = index;
        }
        #endregion ProxPower

        #region ProxDiode
        private void ProxDiode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ProxDiode_Changed_Functional();
        }
        private void ProxDiode_Changed_Functional()
        {
            mTSL2771_Sensor.Set_Prox_Diode_Type(ref Chip, nFcnProxDiode.Text);
        }
        #endregion ProxDiode

        #region ProxThreshold

        private void sldrProxRelease_Scroll(object sender, System.EventArgs e)
        {
            m_Prox_Release_Threshold = (uint)sldrProxRelease.Value;
            Update_Prox_Thresholds();
        }

        private void sldrProxDetect_Scroll(object sender, System.EventArgs e)
        {
            m_Prox_Detect_Threshold = (uint)sldrProxDetect.Value;
            Update_Prox_Thresholds();
        }

        /// <summary>
        /// Clamps both thresholds to the range 1 to m_Max_Prox_Threshold before they are shown.
        /// Writing the clamped values back to the sliders keeps the sliders, labels and fields in
        /// step after a scroll or a computed update.
        /// </summary>
        private void Update_Prox_Thresholds()
        {
            if (m_Prox_Detect_Threshold > m_Max_Prox_Threshold) m_Prox_Detect_Threshold = m_Max_Prox_Threshold;
            if (m_Prox_Release_Threshold > m_Max_Prox_Threshold) m_Prox_Release_Threshold = m_Max_Prox_Threshold;
            if (m_Prox_Detect_Threshold < 1) m_Prox_Detect_Threshold = 1;
            if (m_Prox_Release_Threshold < 1) m_Prox_Release_Threshold = 1;

            lProxDetectThresh.Text = m_Prox_Detect_Threshold.ToString();
            lProxReleaseThresh.Text = m_Prox_Release_Threshold.ToString();

            sldrProxDetect.Value = (int)m_Prox_Detect_Threshold;
            sldrProxRelease.Value = (int)m_Prox_Release_Threshold;
        }

        /// <summary>
        /// Puts the thresholds a chosen number of standard deviations around the last proximity
        /// average. With Avg 200, Stdev 10 and stdev 3, detect becomes 230 and release becomes 170.
        /// </summary>
        private void ProxSet_Stdev(int stdev)
        {
            double Avg = mTSL2771_Sensor.m_Last_ProxStats.Avg;
            double Std = mTSL2771_Sensor.m_Last_ProxStats.Stdev * stdev;
            
            m_Prox_Detect_Threshold =  (uint)(Avg + Std);
            if (m_Prox_Detect_Threshold > m_Max_Prox_Threshold) m_Prox_Detect_Threshold = m_Max_Prox_Threshold;
            // When the spread is larger than the average, release is set to 0 so the unsigned cast
            // never sees a negative value; Update_Prox_Thresholds then raises it to 1.
            if (Std > Avg) m_Prox_Release_Threshold = 0;
            else m_Prox_Release_Threshold = (uint)(Avg - Std);
            Update_Prox_Thresholds();
        }

        private void nFcnProxSet6Stdev_Click(object sender, System.EventArgs e)
        {
            // Combo index 0 stands for one standard deviation, so the index is shifted up by one.
            ProxSet_Stdev(cbStdevSelect.SelectedIndex + 1);
        }

        #endregion ProxThreshold

        #region LuxEq
        /// <summary>
        /// Computes lux from the live channel counts with the coefficients typed in the text boxes
        /// and plots the ratio against lux per count. Any exception, such as one from parsing the
        /// text, is swallowed and leaves the labels partly updated.
        /// </summary>
        private void Do_LuxEqs()
        {
            double Seg1Den;
            double CoefB;
            double CoefC;
            double CoefD;
            
            try
            {           
                Seg1Den = m_Util.Convert2Double(tLuxEq_DGF.Text);
                CoefB = m_Util.Convert2Double(tLuxEq_CoefB.Text);
                CoefC = m_Util.Convert2Double(tLuxEq_CoefC.Text);                
                CoefD = m_Util.Convert2Double(tLuxEq_CoefD.Text);               
                
                ushort C0DATA = Chip.mDevice.C0DATA;
                ushort C1DATA = Chip.mDevice.C1DATA;
                nLuxEq_C0DATA.Text = C0DATA.ToString();
                nLuxEq_C1DATA.Text = C1DATA.ToString();

                // CPL is the integration time in microseconds times the gain, divided by the typed
                // DGF and by 1000. For example, 100000 us at gain 8 with DGF 50 gives 16.
                double CPL = (mTSL2771_Sensor.APP_Dev_Get_ALS_Time_us(ref Chip) * Chip.mDevice.ALS_xGain)/Seg1Den/1000;
                // Two segment equations are evaluated and the larger result is kept. With C0 1000,
                // C1 200, B 2, C 0.6, D 1 and CPL 16, segment 1 gives 37.5 and segment 2 gives 25,
                // so 37.5 is used.
                double CalcLux1 = (C0DATA - CoefB * C1DATA) / CPL;        
                double CalcLux2 = (CoefC * C0DATA - CoefD * C1DATA) / CPL;
                double CalcLux = CalcLux1;
                if (CalcLux2 > CalcLux) CalcLux = CalcLux2;
                double Ratio = (double)C1DATA/(double)C0DATA;
                // Below 75% saturation of channel 0 the saturation message is cleared and the live
                // ratio stays in use.
                if (!mTSL2771_Sensor.APP_DEV_CloseSaturation75(ref Chip, Chip.mDevice.C0DATA)) nLuxEqSaturation.Text = "";
                else 
                {
                    // Near saturation, the ratio is taken from the sensor's stored value (parts
                    // per thousand divided by 1000) instead of the live counts. The floating-point
                    // division keeps the fraction.
                    Ratio = Chip.mAPP_ALS_Data.Last_C1C0_Ratio1000 / 1000.0;
                    if (mTSL2771_Sensor.APP_DEV_Saturated(ref Chip, Chip.mDevice.C0DATA)) nLuxEqSaturation.Text = "CH0 Saturated - Extended Lux CH1 Only";
                    else nLuxEqSaturation.Text = "CH0 >75% Saturated - Extended Lux CH1 Only";
                    if (mTSL2771_Sensor.APP_DEV_Saturated(ref Chip, Chip.mDevice.C1DATA))
                    {
                        nLuxEqSaturation.Text = "CH1 Saturated - Lux Out of Range";
                        CalcLux = 0.0;
                    }
                    else CalcLux = C1DATA * ((1 / Ratio) - CoefB) / CPL;
                }
                // Negative lux is floored at zero. The zero-count checks run after the saturation
                // messages and overwrite them, and a channel 0 count of zero takes precedence.
                if (0 > CalcLux) CalcLux = 0;
                if (C1DATA == 0) nLuxEqSaturation.Text = "CH1 Count = 0";
                if (C0DATA == 0) nLuxEqSaturation.Text = "CH0 Count = 0";
                nLuxEq_CPL.Text = CPL.ToString("F2");               
                nLuxEq_CalcLux1.Text = CalcLux1.ToString("F1");                
                nLuxEq_CalcLux2.Text = CalcLux2.ToString("F1");
                nLuxEq_CalcLux.Text = CalcLux.ToString("F1");

                // Lux per count is normalised back through CPL: 37.5 * 16 / 1000 gives 0.6, which
                // is plotted against the ratio.
                double PlotLux = CalcLux * CPL / C0DATA;

                nLuxEq_Ratio.Text = Ratio.ToString("F2");
                nLuxEq_IRF.Text = PlotLux.ToString("F2");
                m_LuxEqScope.Set_Point_Wave(m_LuxEq_Point, 0.02, Ratio, PlotLux);
            }
            catch
            {
                
            }
        }

        private void bLuxEq_Set_Click(object sender, System.EventArgs e)
        {
            LuxEq_Set();
        }

        /// <summary>
        /// Restores the device's standard coefficients in the boxes, clears all calibration rows,
        /// refreshes the time and gain labels, and turns off custom-lux mode.
        /// </summary>
        private void bLuxEq_Reset_Click(object sender, System.EventArgs e)
        {
            LuxEq_Display_Standard_Coef();
            LuxEq_Display_Reset();
        }

        private void LuxEq_Display_Reset()
        {
            tF_Lux.Text = "";
            tF_C0DATA.Text = "";
            tF_C1DATA.Text = "";
            tI_Lux.Text = "";
            tI_C0DATA.Text = "";
            tI_C1DATA.Text = "";
            tD_Lux.Text = "";
            tD_C0DATA.Text = "";
            tD_C1DATA.Text = "";
            nLuxEq_ATIMEms.Text = (mTSL2771_Sensor.APP_Dev_Get_ALS_Time_us(ref Chip) / 1000.0).ToString("F1");
            nLuxEq_AGAINx.Text = Chip.mDevice.ALS_xGain.ToString();
            m_Lux_Custom = false;
        }
        /// <summary>
        /// Stores the typed coefficients as integers: DGF is truncated to a whole number and B, C
        /// and D are kept in thousandths, so 1.2345 is stored as 1234. The plot is drawn from those
        /// stored values, not from the raw text.
        /// </summary>
        private void LuxEq_Set()
        {
            m_CustDGF = (int)m_Util.Convert2Double(tLuxEq_DGF.Text);
            m_CustCoefB = (int)(m_Util.Convert2Double(tLuxEq_CoefB.Text) * 1000);
            m_CustCoefC = (int)(m_Util.Convert2Double(tLuxEq_CoefC.Text) * 1000);
            m_CustCoefD = (int)(m_Util.Convert2Double(tLuxEq_CoefD.Text) * 1000);
            Set_LuxEq2_Plot(((double)m_CustCoefB) / 1000, ((double)m_CustCoefC) / 1000, ((double)m_CustCoefD) / 1000);

            m_Lux_Custom = true;
        }

        /// <summary>
        /// Scales DGF from a single fluorescent point by the ratio of meter lux to the lux the
        /// sensor object computes from the same counts. A meter reading of 500 against a computed
        /// 400 gives a scale of 1.25, so DGF 50 becomes 62.5, which is shown and applied to the
        /// chip.
        /// </summary>
        private void LuxEq_FScale()
        {
            double F_Lux;
            ushort F_C0DATA;
            ushort F_C1DATA;
            double mLux1000;

            F_Lux = m_Util.Convert2Double(tF_Lux.Text);
            F_C0DATA = m_Util.Convert2UInt16(tF_C0DATA.Text);
            F_C1DATA = m_Util.Convert2UInt16(tF_C1DATA.Text);
            mLux1000 = mTSL2771_Sensor.API_APP_Get_mLUX(ref Chip, F_C0DATA, F_C1DATA) / 1000.0;
            double Calc_Scale = F_Lux / mLux1000;
            double New_DGF = Chip.mAPP_ALS_Setup.DGF;
            New_DGF *= Calc_Scale;
            tLuxEq_DGF.Text = New_DGF.ToString("F1");
            tGA.Text = Calc_Scale.ToString("F2");
            mTSL2771_Sensor.Set_LUX_Coef(ref Chip, New_DGF);
        }

        /// <summary>
        /// Does the same one-point DGF scaling as LuxEq_FScale, using the incandescent row.
        /// </summary>
        private void LuxEq_IScale()
        {
            double F_Lux;
            ushort F_C0DATA;
            ushort F_C1DATA;
            double mLux1000;

            F_Lux = m_Util.Convert2Double(tI_Lux.Text);
            F_C0DATA = m_Util.Convert2UInt16(tI_C0DATA.Text);
            F_C1DATA = m_Util.Convert2UInt16(tI_C1DATA.Text);
            mLux1000 = mTSL2771_Sensor.API_APP_Get_mLUX(ref Chip, F_C0DATA, F_C1DATA) / 1000.0;
            double Calc_Scale = F_Lux / mLux1000;
            double New_DGF = Chip.mAPP_ALS_Setup.DGF;
            New_DGF *= Calc_Scale;
            tLuxEq_DGF.Text = New_DGF.ToString("F1");
            tGA.Text = Calc_Scale.ToString("F2");
            mTSL2771_Sensor.Set_LUX_Coef(ref Chip, New_DGF);
        }

        private void bLuxEq_Calculate_Click(object sender, System.EventArgs e)
        {
            LuxEq_Calculate();
        }

        /// <summary>
        /// Chooses the calibration from the rows that are filled in. With fluorescent and
        /// incandescent data, segment 1 is solved; segment 2 is solved from the dimmed row if it is
        /// shown and complete, and estimated otherwise. With a single row only DGF is rescaled.
        /// </summary>
        private void LuxEq_Calculate()
        {
            double Seg1DGF=0;
            double Seg1CoefB=0;
            double Seg2CoefC=0;
            double Seg2CoefD=0;

            LuxEq_Check_Coef();
            if (mLuxEq_FOK && mLuxEq_IOK)
            {
                Calculate_Seg1(ref Seg1DGF, ref Seg1CoefB);                
                if(mDimmedHidden)
                {
                    Estimate_Seg2(Seg1DGF, ref Seg2CoefC, ref Seg2CoefD);
                    nCalcMsg.Text = "Calculating Seg 1, Estimating Seg2";
                }
                else
                {
                    if (mLuxEq_DOK) 
                    {
                        Calculate_Seg2(Seg1DGF, ref Seg2CoefC, ref Seg2CoefD);
                        nCalcMsg.Text = "Calculating Seg 1, Calculating Seg2";
                    }
                    else 
                    {
                        Estimate_Seg2(Seg1DGF, ref Seg2CoefC, ref Seg2CoefD);
                        nCalcMsg.Text = "Calculating Seg 1, Estimating Seg2";
                    }
                }
            }
            else if (mLuxEq_IOK)
            {
                LuxEq_IScale();
                nCalcMsg.Text = "Scaling Incandescent";
            }           
            else if (mLuxEq_FOK)
            {
                LuxEq_FScale();
                nCalcMsg.Text = "Scaling Fluorescent";
            }
            else nCalcMsg.Text = "Incomplete Data";

            // DGF is rounded to the nearest whole number by adding 0.5 before truncation, and the
            // coefficients are stored in truncated thousandths. After a scaling-only run the Seg
            // values are still zero here.
            m_CustDGF = (int)((double)Seg1DGF+0.5);
            m_CustCoefB = (int)(Seg1CoefB * 1000);
            m_CustCoefC = (int)(Seg2CoefC * 1000);
            m_CustCoefD = (int)(Seg2CoefD * 1000);

            Set_LuxEq2_Plot(Seg1CoefB, Seg2CoefC, Seg2CoefD);
        }

        /// <summary>
        /// A row counts as complete only when its lux, C0 and C1 boxes are all non-empty; the
        /// contents are not parsed here. Custom mode is cleared so that only a successful
        /// calculation turns it on again.
        /// </summary>
        private void LuxEq_Check_Coef()
        {
            mLuxEq_FOK=false;
            mLuxEq_IOK=false;
            mLuxEq_DOK=false;
            m_Lux_Custom = false;
            if ((tF_Lux.Text != "") && (tF_C0DATA.Text != "") && (tF_C1DATA.Text != "")) mLuxEq_FOK = true;
            if ((tI_Lux.Text != "") && (tI_C0DATA.Text != "") && (tI_C1DATA.Text != "")) mLuxEq_IOK = true;
            if ((tD_Lux.Text != "") && (tD_C0DATA.Text != "") && (tD_C1DATA.Text != "")) mLuxEq_DOK = true;
        }

        private void LuxEq_Display_Standard_Coef()
        {
            tLuxEq_DGF.Text = Chip.mAPP_ALS_Setup.DGF.ToString("F1");
            tLuxEq_CoefB.Text = (((double)Chip.mAPP_ALS_Setup.iCoefB) / 1000).ToString("F3");
            tLuxEq_CoefC.Text = (((double)Chip.mAPP_ALS_Setup.iCoefC) / 1000).ToString("F3");
            tLuxEq_CoefD.Text = (((double)Chip.mAPP_ALS_Setup.iCoefD) / 1000).ToString("F3");
        }

        /// <summary>
        /// Solves lux = a*C0 - b*C1 through the fluorescent and incandescent points using Cramer's
        /// rule, then expresses a as DGF and b/a as CoefB. With F (400 lux, 1000, 100) and I (200
        /// lux, 1000, 400), a = 140000/300000 = 0.4667 and b = 0.6667, so CoefB = 1.4286. At 100000
        /// us and gain 8, DGF is about 373.3.
        /// </summary>
        private double Calculate_Seg1(ref double DGF, ref double CoefB)
        {
            double F_Lux;
            double I_Lux;
            double F_C0DATA;
            double F_C1DATA;
            double I_C0DATA;
            double I_C1DATA;
            double Seg1DGF;
            double Seg1CoefB;
            double CPL;

            F_Lux = m_Util.Convert2Double(tF_Lux.Text);
            I_Lux = m_Util.Convert2Double(tI_Lux.Text);
            F_C0DATA = m_Util.Convert2Double(tF_C0DATA.Text);
            F_C1DATA = m_Util.Convert2Double(tF_C1DATA.Text);
            I_C0DATA = m_Util.Convert2Double(tI_C0DATA.Text);
            I_C1DATA = m_Util.Convert2Double(tI_C1DATA.Text);

            double C0DATA_Mult = (F_Lux * I_C1DATA - I_Lux * F_C1DATA)/(F_C0DATA * I_C1DATA - I_C0DATA * F_C1DATA);
            // b comes from the incandescent equation, I_Lux = a*I_C0 - b*I_C1, rearranged for b.
            double C1DATA_Mult = (C0DATA_Mult * I_C0DATA - I_Lux) / I_C1DATA;

            // This inverts the CPL formula used in Do_LuxEqs, where 1/CPL equals a, so DGF = a *
            // time_us * gain / 1000.
            CPL = C0DATA_Mult * mTSL2771_Sensor.APP_Dev_Get_ALS_Time_us(ref Chip) * Chip.mDevice.ALS_xGain / 1000;

            Seg1DGF = CPL;
            Seg1CoefB = C1DATA_Mult / C0DATA_Mult;
            DGF = Seg1DGF;
            CoefB = Seg1CoefB;
            tLuxEq_DGF.Text = Seg1DGF.ToString("F1");
            tLuxEq_CoefB.Text = Seg1CoefB.ToString("F3");
                                                         
            // Each calibration point is plotted as measured lux times 1/a divided by C0, which is
            // 400/466.7, about 0.857, for the fluorescent example.
            double CalcLux = 1.0/C0DATA_Mult;
            double PlotLux = F_Lux * CalcLux / F_C0DATA;
            double Ratio = F_C1DATA / F_C0DATA;
            m_LuxEqScope.Set_Point_Wave(m_LuxEq2_FPoint, 0.02, Ratio, PlotLux);
            PlotLux = I_Lux*CalcLux / I_C0DATA;
            Ratio = I_C1DATA / I_C0DATA;
            m_LuxEqScope.Set_Point_Wave(m_LuxEq2_IPoint, 0.02, Ratio, PlotLux);

            m_Lux_Custom = true;
            return Seg1DGF;
        }

        /// <summary>
        /// Solves the second segment, lux = c*C0 - d*C1, through the incandescent and dimmed points
        /// with Cramer's rule. Both results are then multiplied by CPL so that they fit the (C*C0 -
        /// D*C1)/CPL form used in Do_LuxEqs, which makes them depend on the DGF passed in.
        /// </summary>
        private void Calculate_Seg2(double DGF, ref double CoefC, ref double CoefD)
        {           
            double I_Lux;
            double D_Lux;
            double I_C0DATA;
            double I_C1DATA;
            double D_C0DATA;
            double D_C1DATA;
            double Seg2CoefC;
            double Seg2CoefD;

            double temp;
            double CoefC_LE;
            double CoefD_LE;
            double CPL;

            I_Lux = m_Util.Convert2Double(tI_Lux.Text);
            D_Lux = m_Util.Convert2Double(tD_Lux.Text);
            I_C0DATA = m_Util.Convert2Double(tI_C0DATA.Text);
            I_C1DATA = m_Util.Convert2Double(tI_C1DATA.Text);
            D_C0DATA = m_Util.Convert2Double(tD_C0DATA.Text);
            D_C1DATA = m_Util.Convert2Double(tD_C1DATA.Text);

            temp = ((I_Lux * D_C1DATA) - (D_Lux * I_C1DATA)) / (I_C0DATA * D_C1DATA - D_C0DATA * I_C1DATA);

            CPL = mTSL2771_Sensor.APP_Dev_Get_ALS_Time_us(ref Chip) * Chip.mDevice.ALS_xGain / 1000.0 / DGF;           
            CoefC_LE = temp;
            CoefD_LE = (temp * D_C0DATA - D_Lux) / D_C1DATA;

            CoefC_LE *= CPL;
            CoefD_LE *= CPL;
            
            Seg2CoefC = CoefC_LE;
            Seg2CoefD = CoefD_LE;
            CoefC = Seg2CoefC;
            CoefD = Seg2CoefD;
            tLuxEq_CoefC.Text = Seg2CoefC.ToString("F3");
            tLuxEq_CoefD.Text = Seg2CoefD.ToString("F3");

            // The dimmed point is plotted as lux per count normalised by CPL, matching the other
            // plotted points.
            double CalcLux = CPL;
            double PlotLux = D_Lux * CalcLux / D_C0DATA;
            double Ratio = D_C1DATA / D_C0DATA;
            m_LuxEqScope.Set_Point_Wave(m_LuxEq2_DPoint, 0.02, Ratio, PlotLux);
            m_Lux_Custom = true;
        }

        /// <summary>
        /// Estimates the second segment from the incandescent point alone. D = CalcLux/(k - Ratio),
        /// with k chosen by the part check, and C is then fixed so that the segment reproduces
        /// I_Lux exactly. Together these give C = k*D, so the segment reaches zero lux where C1/C0
        /// equals k.
        /// </summary>
        private void Estimate_Seg2(double DGF, ref double CoefC, ref double CoefD)
        {
            double I_Lux;
            double I_C0DATA;
            double I_C1DATA;
            double Ratio;
            double Seg2CoefC;
            double Seg2CoefD;
            double CPL;
            double CalcLux;

            I_Lux = m_Util.Convert2Double(tI_Lux.Text);
            I_C0DATA = m_Util.Convert2Double(tI_C0DATA.Text);
            I_C1DATA = m_Util.Convert2Double(tI_C1DATA.Text);

            Ratio = I_C1DATA / I_C0DATA;

            CPL = mTSL2771_Sensor.APP_Dev_Get_ALS_Time_us(ref Chip) * Chip.mDevice.ALS_xGain / DGF / 1000;
            CalcLux = I_Lux * CPL / I_C0DATA;

            if (Check_TSL2x72() || Check_TMD2x72()) Seg2CoefD = CalcLux / (0.65 - Ratio); else Seg2CoefD = CalcLux / (0.6 - Ratio);

            CoefD = Seg2CoefD;
            tLuxEq_CoefD.Text = Seg2CoefD.ToString("F3");
            Seg2CoefC = ((I_Lux * CPL) + Seg2CoefD * I_C1DATA) / I_C0DATA;
            CoefC = Seg2CoefC;
            tLuxEq_CoefC.Text = Seg2CoefC.ToString("F3");

            m_Lux_Custom = true;
        }

        /// <summary>
        /// Copies the live counts into the fluorescent row. The ratio uses double division, so a
        /// zero C0 gives a non-numeric string rather than an exception.
        /// </summary>
        private void bLuxEq_FluorSet_Click(object sender, System.EventArgs e)
        {
            tF_C0DATA.Text = Chip.mDevice.C0DATA.ToString();
            tF_C1DATA.Text = Chip.mDevice.C1DATA.ToString();
            nLEF_Ratio.Text = ((double)Chip.mDevice.C1DATA / (double)Chip.mDevice.C0DATA).ToString("F2");
        }

        private void bLuxEq_IncandSet_Click(object sender, System.EventArgs e)
        {
            tI_C0DATA.Text = Chip.mDevice.C0DATA.ToString();
            tI_C1DATA.Text = Chip.mDevice.C1DATA.ToString();
            nLEI_Ratio.Text = ((double)Chip.mDevice.C1DATA / (double)Chip.mDevice.C0DATA).ToString("F2");
        }

        private void bLuxEq_DimmedSet_Click(object sender, System.EventArgs e)
        {
            tD_C0DATA.Text = Chip.mDevice.C0DATA.ToString();
            tD_C1DATA.Text = Chip.mDevice.C1DATA.ToString();
            nLED_Ratio.Text = ((double)Chip.mDevice.C1DATA / (double)Chip.mDevice.C0DATA).ToString("F2");
        }

        private void bLuxEq_FluorLux_Click(object sender, System.EventArgs e)
        {
            // Fills the row's lux box with the sensor object's last computed lux, shown in lux
            // with one decimal.
            tF_Lux.Text = (mTSL2771_Sensor.API_APP_Get_Last_mLUX(ref Chip) / 1000).ToString("F1");
        }

        private void bLuxEq_IncandLux_Click(object sender, System.EventArgs e)
        {
            tI_Lux.Text = (mTSL2771_Sensor.API_APP_Get_Last_mLUX(ref Chip) / 1000).ToString("F1");
        }

        private void bLuxEq_DimmedLux_Click(object sender, System.EventArgs e)
        {
            tD_Lux.Text = (mTSL2771_Sensor.API_APP_Get_Last_mLUX(ref Chip) / 1000).ToString("F1");
        }

        private void bDimmedEnable_Click(object sender, System.EventArgs e)
        {
            // Passing mDimmedHidden makes each click toggle the dimmed row. ShowDimmed stores the
            // inverse of its argument, and LuxEq_Calculate reads it to decide whether to estimate
            // segment 2.
            ShowDimmed(mDimmedHidden);
        }

        private void ShowDimmed(bool show)
        {
            nDimmedTitle.Visible = show;
            bLuxEq_DimmedLux.Visible = show;
            tD_Lux.Visible = show;
            tD_C0DATA.Visible = show;
            tD_C1DATA.Visible = show;
            bLuxEq_DimmedSet.Visible = show;
            nLED_Ratio.Visible = show;
            labD_Lux.Visible = show;
            mDimmedHidden = !show;
        } 
        #endregion LuxEq

        #region Prox Histogram
        /// <summary>
        /// Shows proximity statistics and, once a full batch of SAMPLES readings exists, redraws
        /// the histogram. In batch mode min and max come from the last statistics; otherwise they
        /// track a running range of single readings until cleared.
        /// </summary>
        public void Do_Histogram()
        {
            double Avg = mTSL2771_Sensor.m_Last_ProxStats.Avg;
            double Stdev = mTSL2771_Sensor.m_Last_ProxStats.Stdev;

            nStdev.Text = "Stdev = " + Stdev.ToString("F1");

            if (mHisto_Mode)
            {
                hProx_Max = mTSL2771_Sensor.m_Last_ProxStats.Max;
                hProx_Min = mTSL2771_Sensor.m_Last_ProxStats.Min;
            }
            else
            {
                if (hProx_Min > Chip.mDevice.Prox) hProx_Min = Chip.mDevice.Prox;
                if (hProx_Max < Chip.mDevice.Prox) hProx_Max = Chip.mDevice.Prox;
            }

            nHistoProx.Text = Avg.ToString("F0");
            nHistoMax.Text = hProx_Max.ToString();
            nHistoMin.Text = hProx_Min.ToString();
            nHistoMaxMin.Text = "Max-Min = " + ((hProx_Max - hProx_Min).ToString());
            // The max-min spread is shown in units of standard deviations. A spread of 30 with
            // Stdev 10 shows 3.0.
            nHistoNumStdev.Text = "#Stdev = " + (((double)hProx_Max - (double)hProx_Min) / Stdev).ToString("F1");

            // Returns until a full batch has been collected; only the labels above update until
            // then.
            if (mTSL2771_Sensor.m_Prox_Index < mTSL2771_Sensor.SAMPLES) return;
            int[] Prox_Array = null;

            mTSL2771_Sensor.Gen_Prox_Arr(mTSL2771_Sensor.m_Prox_Index, ref Prox_Array);

            // The histogram range grows with Prox_xTime: 1 gives 0 to 1023, and large multipliers
            // are capped at 65535.
            int Prox_Range = (int)Chip.mDevice.Prox_xTime * 1024 - 1;
            if (Prox_Range > 65535) Prox_Range = 65535;

            if (mHisto_Mode) m_Histo.Gen_Histogram(0, Prox_Range, m_Prox_Detect_Threshold, m_Prox_Release_Threshold, mTSL2771_Sensor.SAMPLES, Prox_Array);
            else m_Histo.Gen_Histogram1(0, Prox_Range, Chip.mDevice.Prox);

            m_Histo.Paint_Histogram(m_OffScreenHistoBM);

            try
            {
                m_HistoScreen.DrawImage(m_OffScreenHistoBM, 0, 0);
                // The event button works with hysteresis: it turns red above the detect threshold,
                // white below the release threshold, and keeps its colour in between.
                if (mTSL2771_Sensor.m_Last_ProxStats.Avg > m_Prox_Detect_Threshold) bHistoProxEvent.BackColor = Color.Red;
                if (mTSL2771_Sensor.m_Last_ProxStats.Avg < m_Prox_Release_Threshold) bHistoProxEvent.BackColor = Color.White;

            }
            catch
            {
            }
        }

        private void bHistoClear_Click(object sender, System.EventArgs e)
        {
            // Min starts at the largest threshold and max at zero, so the first reading in running
            // mode replaces both.
            hProx_Min = (int)m_Max_Prox_Threshold;
            hProx_Max = 0;
            m_Histo.Clear_Hist();
        }

        private void bMode_Click(object sender, System.EventArgs e)
        {
            hProx_Min = (int)m_Max_Prox_Threshold;
            hProx_Max = 0;
            mHisto_Mode = !mHisto_Mode;
            m_Histo.Clear_Hist();
        }

        private void cbHistBuckets_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            m_Histo.Set_Histo_Buckets(m_Util.Convert2Int32(cbHistBuckets.Text));
        }
        #endregion Prox Histogram

        #region Log

        private void bLog_Click(object sender, System.EventArgs e)
        {
            Save_Log_Data(ref Chip, "Log");
        }

        /// <summary>
        /// The timer is stopped while the log is built and written, so timer ticks cannot add data
        /// in the middle. The text formatter is chosen from the chip's ALS and proximity flags.
        /// </summary>
        private void Save_Log_Data(ref lanvoVel.APIStructures.s_draderex_ALS_Prox_Chip Chip, string test)
        {
            timer1.Enabled = false;
            ArrayList output = new ArrayList();
            
            if (Chip.mAPP_Setup.Dev_ALS)
                if (Chip.mAPP_Setup.Dev_Prox) mTSL2771_Sensor.ALS_Prox_Data_to_Text(ref Chip, m_Log_Index, ref output, true);
                else mTSL2771_Sensor.ALS_Data_to_Text(ref Chip, m_Log_Index, ref output, true);
            else mTSL2771_Sensor.Prox_Data_to_Text(ref Chip, m_Log_Index, ref output, true);
            if (m_Log_LuxMeter) Add_LuxMeter(m_Log_Index, ref output);

            string Comments = m_Util.ReplaceInvalidFileNameChars(nComments.Text);
            string Data = m_Util.ReplaceInvalidFileNameChars(nData.Text);
            // The file name joins the part name, the cleaned data and comment texts, the test name
            // and the current time, so saves in the same second share a name.
            string FileName = mTSL2771_Sensor.Get_PartName() + "_" + Data + "_" + Comments + "_" + test;
            FileName += "_" + DateTime.Now.ToString("hh_mm_ss");
            m_Util.Print_String_Array_CSV(FileName, output);

            // Once the log index reaches userLogMax, the log and its counters restart after
            // saving.
            if (m_Log_Index >= mTSL2771_Sensor.userLogMax) Reset_Log();
         
            timer1.Enabled = true;
        }

        /// <summary>
        /// Inserts a LuxMeter column name before ",LogDate" in the header, or at its end if there
        /// is none, and appends one meter value to the end of each of the first count data rows.
        /// Row i+1 takes LuxMeter_Log[i], because row 0 is the header.
        /// </summary>
        private void Add_LuxMeter(int count, ref ArrayList str)
        {
            string title = (string)str[0];
            int index = title.IndexOf(",LogDate");
            if (index > -1) str[0] = title.Substring(0, index) + ",LuxMeter" + title.Substring(index);
            else str[0] = str[0] + ",LuxMeter";

            for (int i = 0; i < count; i++) str[i + 1] = (string)str[i + 1] + "," + (string)LuxMeter_Log[i].ToString();
        }

        private void toggleStartStopBtn()
        {
            m_Log_Enable = !m_Log_Enable;
            UpdateStartStopButton();
        }

        private void UpdateStartStopButton()
        {
            if (m_Log_Enable) bStartStopLog.Text = "Stop";
            else bStartStopLog.Text = "Start";
        }

        private void bStartStopLog_Click(object sender, System.EventArgs e)
        {
            toggleStartStopBtn();
            nPressStartToBegin.Text = "";
        }

        private void bClearLog_Click(object sender, System.EventArgs e)
        {
            Reset_Log(m_Log_Enable);
        }

        private void Reset_Log()
        {
            Reset_Log(m_Log_Enable);
        }
        /// <summary>
        /// Clears the scope waves, ignoring any exception, then sets the log index and skip count
        /// to zero, restarts the log clock and proximity batch, and applies the requested enable
        /// state and button text.
        /// </summary>
        private void Reset_Log(bool enable)
        {
            try
            {
                m_Scope.Clear_All_Waves();
            }
            catch
            { };
                m_Log_Index = 0;
                m_SkipCount = 0;
                nLogCount.Text = m_Log_Index.ToString();
                mTSL2771_Sensor.m_LogStart = DateTime.Now;
                m_Log_Enable = enable;
                mTSL2771_Sensor.m_Prox_Index = 0;            
            UpdateStartStopButton();
        }
        #endregion Log

        private void bLED_Click(object sender, System.EventArgs e)
        {
            // The button text holds the state: clicking while it reads "LED On" turns the LED on
            // and flips the text.
            LED_On(bLED.Text=="LED On");
        }

        private void LED_On(bool state)
        {
            if (!state)
            {
                bLED.Text = "LED On";
                mTSL2771_Sensor.LedState(false);
            }
            else
            {
                bLED.Text = "LED Off";
                mTSL2771_Sensor.LedState(true);
            }
        }

        private void cbLuxScale_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Check_Lux_Scale();
        }

        /// <summary>
        /// Index 0 hides the lux wave. Indexes 1 to 4 select scales 1, 10, 100 and 0.1, and any
        /// higher index selects 0.01.
        /// </summary>
        private void Check_Lux_Scale()
        {
            int selection = cbLuxScale.SelectedIndex;
            if (selection == 0)
            {
                m_Scope.Enable_Wave(m_Plot_Lux_Wave, false);
            }
            else
            {
                m_Scope.Enable_Wave(m_Plot_Lux_Wave, true);
                if (1 == selection) m_Plot_Lux_Scale = 1;
                else if (2 == selection) m_Plot_Lux_Scale = 10;
                else if (3 == selection) m_Plot_Lux_Scale = 100;
                else if (4 == selection) m_Plot_Lux_Scale = 0.1;
                else m_Plot_Lux_Scale = 0.01;
            }
        }

        private void Stop_All_Waves()
        {
            m_Scope.Enable_Wave(m_Plot_Prox_Wave, false);
            m_Scope.Enable_Wave(m_Plot_ProxStdev_Wave, false);
            m_Scope.Enable_Wave(m_Plot_ProxDist_Wave, false);
        }

        private void cbProxScale_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Check_Prox_Scale();
        }

        /// <summary>
        /// Each choice first disables all three proximity waves, so at most one is shown. Indexes
        /// above 4 leave every wave off and keep the old scale.
        /// </summary>
        private void Check_Prox_Scale()
        {
            int selection = cbProxScale.SelectedIndex;
            if (selection == 0)
            {
                Stop_All_Waves();                
            }
            else if (selection == 1)
            {                
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_Prox_Wave, true);
                m_Plot_Prox_Scale = 1;                 
            }
            else if (selection == 2)
            {
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_Prox_Wave, true);                
                m_Plot_Prox_Scale = 10;                
            }
            else if (selection == 3)
            {
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_ProxStdev_Wave, true);                
                m_Plot_Prox_Scale = 10;
            }
            else if (selection == 4)
            {
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_ProxDist_Wave, true);
                m_Plot_Prox_Scale = 10;
            }            
        }

        private void cbIRScale_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Check_IR_Scale();
        }

        private void Check_IR_Scale()
        {
            int selection = cbIRScale.SelectedIndex;
            if (selection == 0)
            {
                m_Scope.Enable_Wave(m_Plot_IR_Wave, false);
            }
            else
            {
                m_Scope.Enable_Wave(m_Plot_IR_Wave, true);
                if (1 == selection) m_Plot_IR_Scale = 1;
                else if (2 == selection) m_Plot_IR_Scale = 10;
                else if (3 == selection) m_Plot_IR_Scale = 0.1;
                else m_Plot_IR_Scale = (1.0 / 65.0);
            }
        }

        private void cbClearScale_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Check_Clear_Scale();
        }

        /// <summary>
        /// Indexes 1 to 4 select fixed scales with average subtraction off. Any higher index turns
        /// on average subtraction at scale 1.
        /// </summary>
        private void Check_Clear_Scale()
        {
            int selection = cbClearScale.SelectedIndex;
            if (selection == 0)
            {
                m_Scope.Enable_Wave(m_Plot_Clear_Wave, false);
            }
            else
            {
                m_Scope.Enable_Wave(m_Plot_Clear_Wave, true);
                m_Plot_Clear_SubAvg = false;
                if (1 == selection) m_Plot_Clear_Scale = 1;
                else if (2 == selection) m_Plot_Clear_Scale = 10;
                else if (3 == selection) m_Plot_Clear_Scale = 0.1;
                else if (4 == selection) m_Plot_Clear_Scale = (1.0 / 65.0);
                else
                {
                    m_Plot_Clear_SubAvg = true;
                    m_Plot_Clear_Scale = 1;
                }
            }
        }

        /// <summary>
        /// Runs once per call. After a full batch it logs the data, restarts the batch and asks the
        /// sensor object whether to advance the power step. An average of exactly 1023 forces the
        /// advance. A finished sweep moves the diode or the distance, and the final distance saves
        /// the log and clears the tests.
        /// </summary>
        public void Do_Pulse_Distance_Test()
        {
            if (mTSL2771_Sensor.m_Prox_Index >= mTSL2771_Sensor.SAMPLES)
            {                                
                mTSL2771_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Prox_Distance_Test");
                nLogCount.Text = m_Log_Index.ToString();
                mTSL2771_Sensor.m_Prox_Index = 0;

                bool advance = mTSL2771_Sensor.Next_Prox_Power2(ref Chip, false);

                if (mTSL2771_Sensor.m_Last_ProxStats.Avg == 1023)
                {
                    mTSL2771_Sensor.Next_Prox_Power2(ref Chip, true);
                    advance = true;
                }

                if (advance)
                {
                    // A diode value of 0 is first switched to 2, and the method returns without
                    // moving the actuator. Distance only advances after diode 2 has also been
                    // swept, and the diode goes back to 0 for the next distance.
                    if (Chip.mDevice.Prox_rDiode == 0)
                    {
                        mTSL2771_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 2);
                        return;
                    }
                    mTSL2771_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 0);

                    if (Next_Distance(false))
                    {
                        Save_Log_Data(ref Chip, "Prox_Distance_Test");
                        Clear_All_Tests();
                    }
                }
            }
            nProxTestText.Text = "Diode=" + Chip.mDevice.Prox_rDiode.ToString() + ", Drive=" + Chip.mDevice.Prox_Drive_mA.ToString() + "mA, Pulse=" + Chip.mDevice.Prox_Pulse.ToString();
        }

        /// <summary>
        /// Steps the distance sequence and returns true only when it ends. From 0 it goes to 5 mm;
        /// values below 20 are multiplied by the square root of 2 (about 7.07, 10, 14.14, 20), and
        /// later values grow by 10. Each move steps LinAct once and blocks the thread for 50 ms.
        /// </summary>
        public bool Next_Distance(bool init)
        {
            int delay_ms = 50; // time to wait for command to take

            if (m_Distance_Set == 0 && !init) // then move to 5mm
            {
                m_Distance_Set = 5;
                nData.Text = m_Distance_Set.ToString("0.##");
                txtProx_Test.Text = m_Distance_Set.ToString("0.##") + "mm";
                txtProx_Test2.Text = "Automation underway...";
                LinAct.StepLinearActuator();
                Thread.Sleep(delay_ms);

                ZeroFlag = false;
                return false;
            }
            else if (m_Distance_Set < 20 && !init)
                m_Distance_Set = m_Distance_Set * Math.Sqrt(2);
            else m_Distance_Set += 10;
            // With init true every moving branch is skipped and the call falls through to the
            // final branch, returning true.
            if (m_Distance_Set < 160 & !init)
            {
                txtProx_Test.Text = m_Distance_Set.ToString("0.##") + "mm";
                LinAct.StepLinearActuator();
                Thread.Sleep(delay_ms);
                nData.Text = m_Distance_Set.ToString("0.##");
                return false;
            }
            else if (m_Distance_Set == 160 && !init)
            {
                LinAct.StepLinearActuator();
                txtProx_Test.Text = "999";
                MessageBox.Show("Remove reflector from carriage and hit OK");
                m_Distance_Set = 999;
                nData.Text = m_Distance_Set.ToString("0.##");
                return false;
            }
            else
            {
                m_Distance_Set = 999;
                txtProx_Test.Text = "999";
                nData.Text = m_Distance_Set.ToString("0.##");
                txtProx_Test2.Text = "Save file, replace DUT, click 'Distance Test' to repeat";
                return true;
            }
        }
    }
}
