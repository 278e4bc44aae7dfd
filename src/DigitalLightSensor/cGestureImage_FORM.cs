/*
 * Holds the gesture window: the constructor picks the third gesture mode and the second vector
 * style, Place moves it to a fixed screen position, and closing is cancelled unless AllowFormClose
 * is true.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cGestureImage_FORM : Form
    {
        public bool AllowFormClose = false;

        public cGestureImage_FORM()
        {
            InitializeComponent();
            cbGestureMode.SelectedIndex = 2;
            cbVectorSelect.SelectedIndex = 1;
        }

        public void Place()
        {
            this.Location = new Point(420, 0);
        }

        private void cGestureImage_FORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!AllowFormClose)
                e.Cancel = true;
        }
    }
}
