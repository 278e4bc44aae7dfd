/*
 * Dialog that lets the user choose X and Y plot ranges between zero and the caller's maximums.
 * Each ValueChanged handler moves the opposite control's bound to the new value, so a minimum
 * cannot pass its maximum. LoadingData mutes those handlers while the constructor and Reset set
 * bounds and values in bulk. The caller reads the result through the four double properties.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cLTV_GraphLimits_Form : Form
    {
        private bool LoadingData = false; // used to keep track when loading data to avoid confusion from change events
        /// <summary>
        /// Setters go through NumericUpDown, which throws when the value lies outside the control's
        /// current Minimum..Maximum.
        /// </summary>
        public double YMin { get { return (double)nudYMin.Value; } set { nudYMin.Value = (decimal)value; } }
        public double YMax { get { return (double)nudYMax.Value; } set { nudYMax.Value = (decimal)value; } }
        public double XMin { get { return (double)nudXMin.Value; } set { nudXMin.Value = (decimal)value; } }
        public double XMax { get { return (double)nudXMax.Value; } set { nudXMax.Value = (decimal)value; } }
        double MaxXMax;
        double MaxYMax;
        public cLTV_GraphLimits_Form(double maxXmax, double maxYmax, double xMin, double xMax, double yMin, double yMax)
        {
            InitializeComponent();

            LoadingData = true;
            MaxXMax = maxXmax;
            MaxYMax = maxYmax;
            this.nudXMin.Minimum = 0;
            // Maximum is set before Value so that xMin fits, but an xMin above xMax would still
            // throw. nudXMax.Minimum stays 0 until XMin is changed.
            this.nudXMin.Maximum = (decimal)xMax;
            this.nudXMin.Value = (decimal)xMin;
            this.nudXMax.Maximum = (decimal)maxXmax;
            this.nudXMax.Minimum = 0;
            this.nudXMax.Value = (decimal)xMax;

            this.nudYMin.Minimum = 0;
            this.nudYMin.Maximum =  (decimal)yMax;
            this.nudYMin.Value = (decimal)yMin;
            this.nudYMax.Maximum = (decimal)maxYmax;
            this.nudYMax.Minimum = 0;
            this.nudYMax.Value = (decimal)yMax;
            LoadingData = false;
        }

        private void nudYMax_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // For example, lowering YMax to 2.5 caps YMin at 2.5.
            nudYMin.Maximum = nudYMax.Value;
        }

        private void nudYMin_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            nudYMax.Minimum = nudYMin.Value;
        }

        private void nudXMin_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            nudXMax.Minimum = nudXMin.Value;
        }

        private void nudXMax_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            nudXMin.Maximum = nudXMax.Value;
        }

        private void bReset_Click(object sender, EventArgs e)
        {
            // Bounds are widened before values are set so each assignment stays in range, and the
            // handlers stay muted throughout.
            LoadingData = true;
            nudYMin.Minimum = 0;
            nudYMin.Maximum = (decimal)MaxYMax;
            nudYMin.Value = 0;
            nudYMax.Minimum = 0;
            nudYMax.Maximum = (decimal)MaxYMax;
            nudYMax.Value = (decimal)MaxYMax;

            nudXMin.Minimum = 0;
            nudXMin.Maximum = (decimal)MaxXMax;
            nudXMin.Value = 0;
            nudXMax.Minimum = (decimal)0;
            nudXMax.Maximum = (decimal)MaxXMax;
            nudXMax.Value = (decimal)MaxXMax;
            LoadingData = false;
        }
    }
}
