/*
 * Displays a histogram of the most recent integer samples as a chart user control. AddDataPoint
 * keeps a sliding window of at most NumInputPoints samples and counts them into NumBins
 * equal-width bins spanning 0 to MaxDataValue. It redraws Series[0] from a reused array of 256
 * points and caches average, min, max and standard deviation. Series[1] and Series[2] draw the
 * MaxLimit and MinLimit lines on the secondary X axis in data units, while the bars use bin
 * indexes on the primary X axis. SetNewNumBins and SetLimitBars keep both scales and the
 * highlighted limit bins in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using System.ComponentModel;
using System.Linq; // Only used for basic data statistics provided by extension methods.
using DigitalLightSensor;

namespace melbeLix
{
    public partial class draderexHistogram : System.Windows.Forms.UserControl
    {
        private bool _showLimitLines = true;
        private int _minLimit = 400;
        private int _maxLimit = 600;
        private System.Drawing.Color _minLimitColor = System.Drawing.Color.Green;
        private System.Drawing.Color _maxLimitColor = System.Drawing.Color.Red;
        /// <summary>
        /// Also becomes the Y axis maximum when set through NumInputPoints, since one bin can hold
        /// at most every sample in the window.
        /// </summary>
        private int _numInputPoints = 32;
        /// <summary>
        /// Kept within 0 to 256 by SetNewNumBins, matching the size of mBins and mPoints.
        /// </summary>
        private int _numBins = 32;
        private int _maxDataValue = 1023;

        /// <summary>
        /// Bins that contain the limits, as computed by sampleToBin. The starting values match the
        /// defaults: 600*32/1024 = 18.75 gives 18, and 400*32/1024 = 12.5 gives 12.
        /// </summary>
        private int mMaxLimitBin = 18;
        private int mMinLimitBin = 12;

        /// <summary>
        /// Sliding window of the latest samples, oldest first.
        /// </summary>
        private List<int> mDataValues;
        private int[] mBins;
        /// <summary>
        /// Reused DataPoint objects whose X is the bin index; only the first NumBins are attached
        /// to Series[0].
        /// </summary>
        private DataPoint[] mPoints;

        /// <summary>
        /// Cached statistics, updated only by AddDataPoint.
        /// </summary>
        private double _average = 0;
        private double _stddev = 0;
        private int _min = 0;
        private int _max = 0;

        public draderexHistogram()
        {
            InitializeComponent();
            mDataValues = new List<int>();
            // 256 is the largest NumBins that SetNewNumBins allows.
            mBins = new int[256];
            mPoints = new DataPoint[256];
            for (int i = 0; i < 256; i++)
            {                
                mPoints[i] = new DataPoint((double)i,0);
                mPoints[i].BorderWidth = 3;
            }

            // Replaces the designer's sample points in Series[0] with NumBins empty bars.
            zeroBinsData();
        }

        [Category("Behavior"),
        Description("Display vertical lines at MinLimit and MaxLimit."),
		DefaultValue(true)
		]
        public bool ShowLimitLines
        {
            get
            {
                return this._showLimitLines;
            }
            set
            {
                this._showLimitLines = value;
                // The lines show or hide at once; the bar colors follow on the next AddDataPoint.
                SetLimitBars();
            }
        }

        [Category("Appearance"),
		Description("Value for minimum limit line."),
		DefaultValue(400)
		]
        public int MinLimit
        {
            get
            {
                return this._minLimit;
            }
            set
            {
                this._minLimit = value;
                SetLimitBars();
            }
        }

        [Category("Appearance"),
		Description("Color for minimum limit line."),
		DefaultValue("Green")
		]
        public System.Drawing.Color MinLimitColor
        {
            get
            {
                return this._minLimitColor;
            }
            set
            {
                // The setter only stores the color, so it appears once SetLimitBars or
                // AddDataPoint runs again.
                this._minLimitColor = value;
            }
        }

        [Category("Appearance"),
		Description("Value for maximum limit line."),
		DefaultValue(600)
		]
        public int MaxLimit
        {
            get
            {
                return this._maxLimit;
            }
            set
            {
                this._maxLimit = value;
                SetLimitBars();
            }
        }

        [Category("Appearance"),
		Description("Color for maximum limit line."),
		DefaultValue("Red")
		]
        public System.Drawing.Color MaxLimitColor
        {
            get
            {
                return this._maxLimitColor;
            }
            set
            {
                this._maxLimitColor = value;
            }
        }

        [Category("Behavior"),
        Description("Number of data points to be collected for the histogram"),
        DefaultValue(32)
        ]
        public int NumInputPoints
        {
            get
            {
                return this._numInputPoints;
            }
            set
            {
                SetNewNumInputPoints(value);
            }
        }

        [Category("Behavior"),
        Description("Number of bins to be displayed"),
        DefaultValue(32)
        ]
        public int NumBins
        {
            get
            {
                return this._numBins;
            }
            set
            {
                SetNewNumBins(value);
            }
        }

        [Category("Behavior"),
        Description("Maximum value for any data point"),
        DefaultValue(1023)
        ]
        public int MaxDataValue
        {
            get
            {
                return this._maxDataValue;
            }
            set
            {
                SetNewMaxDataValue(value);
            }
        }

        [Browsable(false),
        Description("Average of current input data points.")]
        public double Average
        {
            get
            {
                return this._average;
            }
        }

        [Browsable(false),
        Description("Minimum current input data point.")]
        public int Min
        {
            get
            {
                return this._min;
            }
        }

        [Browsable(false),
        Description("Maximum current input data point.")]
        public int Max
        {
            get
            {
                return this._max;
            }
        }

        [Browsable(false),
        Description("Standard Deviation of current input data points.")]
        public double StdDev
        {
            get
            {
                return this._stddev;
            }
        }

        [Browsable(false),
        Description("Reads the number of points currently in the histogram"),
        ]
        public double Count
        {
            get
            {
                return this.mDataValues.Count;
            }
        }

        public void AddDataPoint(int data)
        {
            mDataValues.Add(data);

            int count = mDataValues.Count();
            // Drops the oldest samples until NumInputPoints remain; count is read once, so the
            // loop removes count minus NumInputPoints items. Example: with 33 stored and a window
            // of 32 it removes one; after the window is lowered to 10, it removes 23 in one call.
            for (int i = 0; i < (count - this.NumInputPoints); i++)
            {
                mDataValues.RemoveAt(0);
            }

            // Only the bins in use are reset and counted; entries past NumBins are left as they
            // were.
            for (int i = 0; i < this.NumBins; i++)
            {
                mBins[i] = 0;
            }

            // Samples are expected within 0 to MaxDataValue so that each bin index falls among the
            // bins in use.
            foreach (int sample in mDataValues)
                mBins[sampleToBin(sample)]++;

            mChart.Series[0].Points.SuspendUpdates();
            mChart.Series[0].Points.Clear();

            for (int i = 0; i < this.NumBins; i++)
            {                
                mPoints[i].SetValueY(mBins[i]);
                // The bar holding MaxLimit is checked first, so if both limits fall in one bin,
                // that bar takes the max color.
                if ((i == mMaxLimitBin) && (_showLimitLines))
                    mPoints[i].Color = _maxLimitColor;
                else if ((i == mMinLimitBin) && (_showLimitLines))
                    mPoints[i].Color = _minLimitColor;
                else
                    mPoints[i].Color = System.Drawing.Color.Black;
                mChart.Series[0].Points.Add(mPoints[i]);
            }

            mChart.Series[0].Points.ResumeUpdates();

            // The window holds at least the sample just added, so these LINQ calls always have
            // data.
            _average = mDataValues.Average();
            _min = mDataValues.Min();
            _max = mDataValues.Max();
            _stddev = mDataValues.StdDev();
        }

        /// <summary>
        /// Only empties the window; the bars and cached statistics keep their last values until the
        /// next AddDataPoint.
        /// </summary>
        public void Clear()
        {
            mDataValues.Clear();
        }

        private int sampleToBin(int sample)
        {
            // Integer division splits 0 to MaxDataValue into NumBins equal ranges. Example: sample
            // 1023 with 32 bins and a maximum of 1023 gives 1023*32/1024 = 31, the last bin.
            int bin = (sample * this.NumBins) / (this.MaxDataValue + 1);
            return bin;
        }

        private void zeroBinsData()
        {
            for (int i = 0; i < 256; i++)
            {
                mBins[i] = 0;
                mPoints[i].SetValueY(0);
            }
            mChart.Series[0].Points.SuspendUpdates();
            mChart.Series[0].Points.Clear();
            
            // Axes[0] is the primary X axis that the bars use, indexed by bin.
            mChart.ChartAreas[0].Axes[0].Maximum = this.NumBins;
            
            for (int i = 0; i < this.NumBins; i++)
                mChart.Series[0].Points.Add(mPoints[i]);

            mChart.Series[0].Points.ResumeUpdates();
        }

        private void SetNewNumBins(int newcount)
        {
            // Clamped to the 256 preallocated points.
            newcount = Math.Max(0, Math.Min(256, newcount));
            mChart.Series[0].Points.SuspendUpdates();
            mChart.Series[0].Points.Clear();
            mChart.ChartAreas[0].Axes[0].Maximum = newcount;
            // Half a bin width in data units pads each end of the secondary X axis (Axes[2]),
            // where the limit lines sit. Example: a maximum of 1023 and 32 bins give 1024/2/32 =
            // 16, so that axis runs from -16 to 1039.
            int blank = (this.MaxDataValue+1)/2/newcount;
            mChart.ChartAreas[0].Axes[2].Minimum = -blank;
            mChart.ChartAreas[0].Axes[2].Maximum = this.MaxDataValue + blank;

            // Re-attached points keep their last Y values until the next AddDataPoint.
            for (int i = 0; i < newcount; i++)
                mChart.Series[0].Points.Add(mPoints[i]);

            mChart.Series[0].Points.ResumeUpdates();
            // Stored before SetLimitBars runs, because sampleToBin reads NumBins.
            this._numBins = newcount;
            SetLimitBars();
        }

        private void SetLimitBars()
        {
            this.mMinLimitBin = sampleToBin(this._minLimit);
            this.mMaxLimitBin = sampleToBin(this._maxLimit);

            mChart.Series[1].Color = _maxLimitColor;                        
            mChart.Series[2].Color = _minLimitColor;

            // Each limit line is two points at the limit's data value with Y 0 and 1024; IsEmpty
            // hides them when ShowLimitLines is off.
            mChart.Series[1].Points[0].SetValueXY(_maxLimit, 0);
            mChart.Series[1].Points[0].IsEmpty = !_showLimitLines;

            mChart.Series[1].Points[1].SetValueXY(_maxLimit, 1024);
            mChart.Series[1].Points[1].IsEmpty = !_showLimitLines;

            mChart.Series[2].Points[0].SetValueXY(_minLimit, 0);
            mChart.Series[2].Points[0].IsEmpty = !_showLimitLines;

            mChart.Series[2].Points[1].SetValueXY(_minLimit, 1024);
            mChart.Series[2].Points[1].IsEmpty = !_showLimitLines;

            mChart.Series[1].Points.Invalidate();
        }

        private void SetNewNumInputPoints(int newnum)
        {
            // Axes[1] is the Y axis; the window itself is trimmed only on the next AddDataPoint.
            mChart.ChartAreas[0].Axes[1].Maximum = newnum;
            this._numInputPoints = newnum;
        }

        private void SetNewMaxDataValue(int newval)
        {
            // Stored first because SetNewNumBins reads MaxDataValue to rescale the secondary axis
            // and recompute the limit bins.
            this._maxDataValue = newval;
            this.SetNewNumBins(this._numBins);
        }
    }
}
