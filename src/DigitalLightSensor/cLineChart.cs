/*
 * Wraps a WinForms Chart so that lines and point markers are handled by integer series indexes.
 * The constructor clears all series, optionally applies default styling, and adds a placeholder
 * series at index 0. Every AddLine or AddPoint appends a series and returns its index as the
 * handle for later calls. The value setters write into preallocated DataPoints and silently ignore
 * bad indexes. Axis scaling and styling always act on ChartAreas[0], and the wave-named methods
 * forward to the line methods.
 */
using System;

using System.Data;

using System.Drawing;

using System.Linq;

using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace DigitalLightSensor
{
    class cLineChart
    {

        private Chart m_Chart;
        private Color m_bgcolor;

        /// <summary>
        /// The current X maximum truncated to int, 300 until SetScaleX changes it.
        /// </summary>
        public int MaxPoints { get { return (int) m_MaxX; } }

        /// <summary>
        /// AddPoint uses the colour index directly, so only 0 to 7 are valid. AddLine wraps its
        /// index modulo the array length.
        /// </summary>
        public Color[] LineColors = { Color.Black, Color.Red, Color.Green, Color.Blue, Color.DarkViolet, Color.Orange, Color.Magenta, Color.Cyan };
        private double m_MinX = 0;
        private double m_MaxX = 300;
        private double m_MinY = 0;
        private double m_MaxY = 1024;

        /// <summary>
        /// Only type 0 applies ConfigureChart. Other types keep the chart's existing look. The
        /// chart must already contain at least one ChartArea.
        /// </summary>
        public cLineChart(int type, Color bgcolor, Chart chart)
        {
            m_Chart = chart;
            m_bgcolor = bgcolor;

            m_Chart.Series.Clear();
            if (type == 0)
                ConfigureChart();

            // Placeholder series at index 0, so added series start at 1. Its point at (-1,-1) lies
            // below the default axis minimums of 0.
            m_Chart.Series.Add("Dummy");
            m_Chart.Series[0].ChartType = SeriesChartType.FastLine;
            m_Chart.Series[0].Color = Color.Black;
            m_Chart.Series[0].MarkerStyle = MarkerStyle.None;
            m_Chart.Series[0].Points.Add(new DataPoint(-1, -1));

        }
        public void SetScale(int minX, int maxX, int minY, int maxY)
        {
            SetScaleX(minX,maxX);
            SetScaleY(minY,maxY);
        }

        public void SetScaleX(double minX, double maxX)
        {
            m_MinX = minX;
            m_MaxX = maxX;

            m_Chart.ChartAreas[0].AxisX.Minimum = m_MinX;
            m_Chart.ChartAreas[0].AxisX.Maximum = m_MaxX;
            // Major labels and grid fall at the minimum, middle and maximum, and minor grid lines
            // at tenths of the span. For 0..300 the intervals are 150 and 30. The Y axis uses
            // eighths, so 0..1024 gives 512 and 128.
            m_Chart.ChartAreas[0].AxisX.Interval = (m_MaxX - m_MinX) / 2;
            m_Chart.ChartAreas[0].AxisX.MajorGrid.Interval = (m_MaxX - m_MinX) / 2;
            m_Chart.ChartAreas[0].AxisX.MinorGrid.Interval = (m_MaxX - m_MinX) / 10;
        }

        public void SetScaleY(double minY, double maxY)
        {
            m_MinY = minY;
            m_MaxY = maxY;

            m_Chart.ChartAreas[0].AxisY.Minimum = m_MinY;
            m_Chart.ChartAreas[0].AxisY.Maximum = m_MaxY;
            m_Chart.ChartAreas[0].AxisY.Interval = (m_MaxY - m_MinY) / 2;
            m_Chart.ChartAreas[0].AxisY.MajorGrid.Interval = (m_MaxY - m_MinY) / 2;
            m_Chart.ChartAreas[0].AxisY.MinorGrid.Interval = (m_MaxY - m_MinY) / 8;
        }

        public void SetScaleY2(double minY2, double maxY2)
        {
            m_Chart.ChartAreas[0].AxisY2.Minimum = minY2;
            m_Chart.ChartAreas[0].AxisY2.Maximum = maxY2;
            // Because the interval equals maxY2, a minimum of 0 gives labels only at the two ends
            // of the secondary axis.
            m_Chart.ChartAreas[0].AxisY2.Interval = maxY2;
        }

        private void ConfigureChart()
        {
            m_Chart.Titles.Clear();

            m_Chart.BackColor = m_bgcolor;
            m_Chart.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            m_Chart.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
            m_Chart.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;

            m_Chart.ChartAreas[0].AxisX.MinorGrid.Enabled = true;
            m_Chart.ChartAreas[0].AxisX.MinorGrid.LineDashStyle = ChartDashStyle.Dash;
            m_Chart.ChartAreas[0].AxisX.MinorTickMark.Enabled = false;

            m_Chart.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Microsoft Sans Serif", 7, FontStyle.Bold);

            m_Chart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            m_Chart.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
            m_Chart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;

            m_Chart.ChartAreas[0].AxisY.MinorGrid.Enabled = true;
            m_Chart.ChartAreas[0].AxisY.MinorGrid.LineDashStyle = ChartDashStyle.Dash;
            m_Chart.ChartAreas[0].AxisY.MinorTickMark.Enabled = false;


            // Y labels start hidden, and ShowYAxisLabels turns them back on.
            m_Chart.ChartAreas[0].AxisY.LabelStyle.Enabled = false;

        }

        public void SuspendLayout()
        {
            m_Chart.SuspendLayout();
        }

        public void ResumeLayout()
        {
            m_Chart.ResumeLayout();
        }

        public void ShowYAxisLabels(bool show)
        {
            m_Chart.ChartAreas[0].AxisY.LabelStyle.Enabled = show;
        }

        /// <summary>
        /// Creates a marker series with numPoints empty DataPoints. The returned index is the
        /// handle for SetPointXY and ClearPoint.
        /// </summary>
        public int AddPoint(int color, int numPoints)
        {
            int s = m_Chart.Series.Count;
            m_Chart.Series.Add("Point " + s);
            m_Chart.Series[s].ChartType = SeriesChartType.Point;
            m_Chart.Series[s].Color = LineColors[color];
            m_Chart.Series[s].IsXValueIndexed = false;
            m_Chart.Series[s].MarkerStyle = MarkerStyle.Circle;
            m_Chart.Series[s].MarkerSize = 10;

            for (int i = 0; i < numPoints; i++)
                m_Chart.Series[s].Points.Add(new DataPoint());

            return s;
        }

        public int AddLine(int numPoints, bool secondaryAxis = false)
        {
            int s = m_Chart.Series.Count;
            m_Chart.Series.Add("Line " + s);
            m_Chart.Series[s].ChartType = SeriesChartType.FastLine;
            // The colour follows the series position, skipping the placeholder. Series 1 gets
            // index 0 (Black), and series 9 wraps back to Black.
            int color = (s - 1) % LineColors.Count();
            m_Chart.Series[s].Color = LineColors[color];
            m_Chart.Series[s].IsXValueIndexed = false;
            m_Chart.Series[s].MarkerStyle = MarkerStyle.None;
            // Lines on the secondary axis are scaled by SetScaleY2.
            if (secondaryAxis)
                m_Chart.Series[s].YAxisType = AxisType.Secondary;

            for (int i = 0; i < numPoints; i++)
                m_Chart.Series[s].Points.Add(new DataPoint());

            return s;
        }

        public void SetLineLength(int line, int newLength)
        {
            int currLength = m_Chart.Series[line].Points.Count;
            if (currLength > newLength)
            {
                // Removing at newLength each time works because each removal shifts the later
                // points down. For example, shrinking 10 points to 6 removes at index 6 four
                // times.
                for (int i = newLength; i < currLength; i++)
                    m_Chart.Series[line].Points.RemoveAt(newLength);
            }
            else if (currLength < newLength)
            {
                for (int i = currLength; i < newLength; i++)
                    m_Chart.Series[line].Points.Add(new DataPoint());
            }

        }
        public int GetLineLength(int line)
        {
            int currLength = m_Chart.Series[line].Points.Count;
            return currLength;
        }

        /// <summary>
        /// Exceptions are swallowed, so an invalid line or index simply leaves the chart unchanged.
        /// </summary>
        public void SetValueY(int line, int index, double value)
        {
            try
            {
                m_Chart.Series[line].Points[index].SetValueY(value);
            }
            catch
            {
            }
        }

        public void SetValueXY(int line, int index, double X, double Y)
        {
            try
            {
                m_Chart.Series[line].Points[index].SetValueXY(X, Y);
            }
            catch
            {
            }
        }

        public void SetPointXY(int line, int size, double X, double Y)
        {
            try
            {
                // Moves only the first point of the series and also resizes its marker.
                m_Chart.Series[line].Points[0].SetValueXY(X, Y);
                m_Chart.Series[line].MarkerSize = size;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Selects the first Y value of each point. It is shared because it holds no state.
        /// </summary>
        private static Func<DataPoint, double> cy = s => s.YValues[0];
        public double[] GetYValues(int line)
        {
            double[] yvalues = m_Chart.Series[line].Points.Select(cy).ToArray();
            return yvalues;
        }

        public void HideDataPoint(int line, int index, bool hidden)
        {
            try
            {
                // A point marked IsEmpty is drawn as empty, which hides it.
                m_Chart.Series[line].Points[index].IsEmpty = hidden;
            }
            catch
            {
            }
        }

        public void EnableLine(int index, bool enabled)
        {
            // An index past the last series is ignored.
            if (index < m_Chart.Series.Count)
                m_Chart.Series[index].Enabled = enabled;
        }

        public void Redraw()
        {
            try
            {
                // Invalidates through series 0's point collection, which exists from the
                // constructor onward.
                m_Chart.Series[0].Points.Invalidate();
            }
            catch
            {
            }
        }


        public void ClearAllLines()
        {
            // Also zeroes the placeholder series, moving its point to (-1,0). Every ClearLine call
            // redraws as well, so a redraw runs once per series plus once more here.
            for (int l = 0; l < m_Chart.Series.Count ; l++)
                ClearLine(l);
            Redraw();
        }

        public void ClearLine(int line)
        {
            for (int p = 0; p < m_Chart.Series[line].Points.Count; p++)
                m_Chart.Series[line].Points[p].SetValueY(0);
            Redraw();
        }

        public void ClearPoint(int line, int size)
        {
            m_Chart.Series[line].MarkerSize = size;
            ClearPoint(line);
        }

        public void ClearPoint(int line)
        {
            // Every point goes to (-1,-1), which is off the visible area when the axes start at 0.
            for (int p = 0; p < m_Chart.Series[line].Points.Count; p++)
                m_Chart.Series[line].Points[p].SetValueXY(-1, -1);
            Redraw();
        }

        public void Enable_Wave(int index, bool enabled)
        {
            EnableLine(index, enabled);
        }
        /// <summary>
        /// The int-range alias forwards to SetScale.
        /// </summary>
        public void Set_Scale(int minX, int maxX, int minY, int maxY)
        {
            SetScale(minX, maxX, minY, maxY);
        }
        /// <summary>
        /// Returns the new series index, and the line colour follows that index.
        /// </summary>
        public int Gen_Add_Blank_Wave(int numPoints)
        {
            return AddLine(numPoints);
        }
        public void Replace_Point_Wave(int wave, int index, double data)
        {
            SetValueY(wave, index, data);
        }
        public void Clear_All_Waves()
        {
            ClearAllLines();
        }

    }
}
