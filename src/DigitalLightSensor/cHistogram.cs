/*
 * Counts integer samples into mResolution + 1 buckets, marks two threshold buckets and paints the
 * result as vertical bars onto an offscreen bitmap. InitHisto must run first, since it creates the
 * pens and, through Set_Histo_Buckets, the bucket array. A Gen_Histogram overload then fills the
 * buckets and sets mScale, and Paint_Histogram draws them. The last bucket collects samples at or
 * beyond the top of the range. In the two Gen_Histogram overloads, bar height is each bucket's
 * share of the samples times HEIGHT_SCALE.
 */
namespace DigitalLightSensor
{
    using System.Collections;
    using System.Drawing;

    internal class cHistogram
    {
        private int mPen_Width = 6;
        /// <summary>
        /// Each pen array is indexed by line width 0 to 8; mPen_Width never exceeds 8, so it
        /// doubles as an index.
        /// </summary>
        private Pen[] mBlackPen;
        private Pen[] mRedPen;
        private Pen[] mGreenPen;
        private Pen[] mWhitePen;
        private ArrayList mLines;
        private float[] m_buckets;
        /// <summary>
        /// Bucket indices, not sample values, that Paint_Histogram highlights in red and green.
        /// </summary>
        private uint m_Histo_Threshold1 = 0;
        private uint m_Histo_Threshold2 = 0;
        private double mScale;
        private Color mBackColor;
        private uint mResolution;
        /// <summary>
        /// Bars start 100 px from the left, and the threshold guide lines reach up to Height -
        /// HEIGHT_SCALE.
        /// </summary>
        private int LEFT_OFF = 100;
        private int HEIGHT_SCALE = 160;

        /// <summary>
        /// Zeroes every bucket, including the overflow bucket at index mResolution.
        /// </summary>
        public void Clear_Hist()
        {
            for (uint i = 0; i < (mResolution + 1); i++)
                m_buckets[i] = 0;
        }
        public void Gen_Histogram(int min, int max, uint thresh1, uint thresh2, int len, int[] arr)
        {
            int cur = 0;
            // Widens a range narrower than the bucket count, so that scale below is at least 1
            // whenever max >= min.
            if (max < (min + mResolution))
                max += (int)mResolution;
            for (int i = 0; i < (mResolution + 1); i++)
                m_buckets[i] = 0;
            // Bucket width in sample units. E.g. res 64, min 0, max 639 gives 640 / 64 = 10, so a
            // sample of 125 falls in bucket 12 and anything from 640 up lands in bucket 64.
            int scale = (max - min + 1) / (int)mResolution;
            // Thresholds use the same mapping but are not clamped; a threshold below min becomes a
            // large unsigned index that matches no bar.
            int thr = ((int)thresh1 - min) / scale;
            m_Histo_Threshold1 = (uint)thr;
            thr = ((int)thresh2 - min) / scale;
            m_Histo_Threshold2 = (uint)thr;
            for (int i = 0; i < len; i++)
            {
                cur = ((int)arr[i] - min) / scale;
                if (cur > mResolution)
                    cur = (int)mResolution;
                if (cur < 0)
                    cur = 0;

                m_buckets[cur]++;
            }
            // Height per sample, so a bucket holding all len samples rises HEIGHT_SCALE pixels;
            // len must not exceed arr's length.
            mScale = (double)HEIGHT_SCALE / len;
        }
        #region Public Functions
        /// <summary>
        /// Allocates nine pens per colour, one for each width 0 to 8, resets mScale and sizes the
        /// buckets, discarding any existing counts.
        /// </summary>
        public void InitHisto(Color BC, int res)
        {
            mBackColor = BC;
            mBlackPen = new Pen[9];
            mRedPen = new Pen[9];
            mGreenPen = new Pen[9];
            mWhitePen = new Pen[9];
            for (int i = 0; i < 9; i++)
            {
                mBlackPen[i] = new Pen(Color.Black);
                mBlackPen[i].Width = i;
                mRedPen[i] = new Pen(Color.Red);
                mRedPen[i].Width = i;
                mGreenPen[i] = new Pen(Color.Green);
                mGreenPen[i].Width = i;
                mWhitePen[i] = new Pen(Color.White);
                mWhitePen[i].Width = i;
            }
            mLines = new ArrayList();
            mScale = 1;
            Set_Histo_Buckets(res);
        }
        public void Set_Histo_Buckets(int res)
        {
            mResolution = (uint)res;
            // Narrower bars for more buckets keep the chart roughly constant in width: 32 buckets
            // draw 33 bars 8 px apart, and 256 buckets draw 257 bars 1 px apart.
            if (mResolution <= 32)
                mPen_Width = 8;
            else if (mResolution <= 64)
                mPen_Width = 4;
            else if (mResolution <= 128)
                mPen_Width = 2;
            else
                mPen_Width = 1;
            // The extra bucket at index mResolution holds clamped overflow.
            m_buckets = new float[mResolution + 1];
        }
        public Graphics Paint_Histogram(Bitmap OffScreenBM)
        {
            // The returned Graphics draws on OffScreenBM and stays with the caller, who must
            // dispose it.
            Graphics OffScreenDC = Graphics.FromImage(OffScreenBM);
            Point start = new Point();
            Point end = new Point();
            Point prox_end = new Point();
            Point origin = new Point();
            Point scale = new Point();
            prox_end.X = 0;
            prox_end.Y = 0;
            origin.X = OffScreenBM.Height;
            origin.Y = OffScreenBM.Width;
            OffScreenDC.Clear(mBackColor);
            // Bars rise from a baseline 30 px above the bottom, and every bar is at least 5 px
            // tall so that empty buckets still show.
            start.Y = OffScreenBM.Height - 30;
            scale.Y = OffScreenBM.Height - HEIGHT_SCALE;
            for (uint i = 0; i < (mResolution + 1); i++)
            {
                start.X = LEFT_OFF + (int)i * mPen_Width;
                end.X = LEFT_OFF + (int)i * mPen_Width;
                scale.X = LEFT_OFF + (int)i * mPen_Width;
                // Bucket i sits at x = 100 + i * mPen_Width. E.g. with width 4 and mScale 0.16,
                // bucket 10 holding 250 samples spans from y = Height-30 up to Height-75.
                end.Y = (int)(start.Y - 5 - m_buckets[i] * mScale);
                origin.Y = end.Y;
                // Threshold1 wins when both thresholds share a bucket. Threshold buckets also get
                // a 1 px guide line from the baseline up to Height - HEIGHT_SCALE.
                if (i == m_Histo_Threshold1)
                {
                    OffScreenDC.DrawLine(mRedPen[mPen_Width], start, end);
                    OffScreenDC.DrawLine(mRedPen[1], start, scale);
                }
                else if (i == m_Histo_Threshold2)
                {
                    OffScreenDC.DrawLine(mGreenPen[mPen_Width], start, end);
                    OffScreenDC.DrawLine(mGreenPen[1], start, scale);
                }
                else
                {
                    OffScreenDC.DrawLine(mBlackPen[mPen_Width], start, end);
                }
            }
            return OffScreenDC;
        }
        /// <summary>
        /// Unsigned variant. Thresholds arrive in a unit that is divided by 4 * mPen_Width to give
        /// a bucket index, e.g. 320 with width 4 gives bucket 20. A zero threshold leaves the
        /// previous index unchanged.
        /// </summary>
        public void Gen_Histogram(uint min, uint max, uint thresh1, uint thresh2, int len, uint[] arr)
        {
            uint cur = 0;
            if (max < (min + mResolution))
                max += mResolution;
            if (thresh1 != 0)
                m_Histo_Threshold1 = (uint)(thresh1 / (4 * mPen_Width));
            if (thresh2 != 0)
                m_Histo_Threshold2 = (uint)(thresh2 / (4 * mPen_Width));
            for (int i = 0; i < (mResolution + 1); i++)
                m_buckets[i] = 0;
            for (int i = 0; i < len; i++)
            {
                // After the widening above, max - min is at least mResolution when max >= min, so
                // the divisor is at least 1; e.g. min 0, max 1000, res 100 gives a bucket width of
                // 10.
                cur = (arr[i] - min) / ((max - min) / mResolution);
                if (cur > mResolution)
                    cur = mResolution;
                if (cur < 0)
                    cur = 0;

                m_buckets[cur]++;
            }
            mScale = (double)HEIGHT_SCALE / len;
        }
        /// <summary>
        /// Adds one sample to the existing counts without clearing them, building a histogram one
        /// sample at a time. mScale becomes the integer 160 / 50 = 3, so each sample adds 3 px to
        /// its bar whatever the total count.
        /// </summary>
        public void Gen_Histogram1(int min, int max, int prox)
        {
            int cur = 0;
            if (max < (min + mResolution))
                max += (int)mResolution;
            cur = (prox - min) / ((max - min) / (int)mResolution);
            if (cur > mResolution)
                cur = (int)mResolution;
            if (cur < 0)
                cur = 0;
            m_buckets[cur]++;
            mScale = HEIGHT_SCALE / 50;
        }
        #endregion
    }
}
