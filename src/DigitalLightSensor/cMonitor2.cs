using System;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    /// <summary>
    /// A borderless full-screen window on the second monitor, used as a programmable light
    /// source: the tests paint a white spot on black and move it about the screen centre.
    /// </summary>
    class cMonitor2
    {
        public Form       Monitor2;
        public bool       Exists = false;

        public cMonitor2()
        {
        }

        /// <summary>
        /// Opens the window on the second screen and allocates the off-screen bitmap at that
        /// screen's size. With one screen nothing is opened and Exists stays false.
        /// </summary>
        public void InitMonitor2(ref Bitmap off)
        {
            Exists = false;
            System.Windows.Forms.Screen[] screens = System.Windows.Forms.Screen.AllScreens;
            if (screens.GetUpperBound(0) < 1) return;

            Screen Screen = screens[1];
            Monitor2 = new Form();
            Monitor2.FormBorderStyle = FormBorderStyle.None;
            Monitor2.BackColor = Color.Black;
            Monitor2.StartPosition = FormStartPosition.Manual;
            Monitor2.Location = Screen.Bounds.Location;
            Monitor2.Size = Screen.Bounds.Size;
            Monitor2.ShowInTaskbar = false;
            Monitor2.Show();

            off = new Bitmap(Screen.Bounds.Width, Screen.Bounds.Height);
            using (Graphics g = Graphics.FromImage(off)) g.Clear(Color.Black);
            Exists = true;
        }

        /// <summary>
        /// Copies the bitmap to the window.
        /// </summary>
        public void BitBlt(Bitmap off)
        {
            if (!Exists || off == null) return;
            using (Graphics g = Monitor2.CreateGraphics())
                g.DrawImageUnscaled(off, 0, 0);
        }

        /// <summary>
        /// Black screen with one white round spot of diameter spot, offset (x, y) pixels from
        /// the screen centre, then shown.
        /// </summary>
        public void Paint_Spot(int x, int y, int spot, int square, ref Bitmap off)
        {
            using (Graphics g = Graphics.FromImage(off))
                Draw_Spot(g, x, y, spot, off);
            BitBlt(off);
        }

        /// <summary>
        /// As Paint_Spot, with a cross through the centre as wide as the square, for aligning
        /// the sensor with the centre point.
        /// </summary>
        public void Paint_Spot_X(int x, int y, int spot, int square, ref Bitmap off)
        {
            using (Graphics g = Graphics.FromImage(off))
            {
                Draw_Spot(g, x, y, spot, off);
                int cx = off.Width / 2;
                int cy = off.Height / 2;
                g.DrawLine(Pens.White, cx - square / 2, cy, cx + square / 2, cy);
                g.DrawLine(Pens.White, cx, cy - square / 2, cx, cy + square / 2);
            }
            BitBlt(off);
        }

        private void Draw_Spot(Graphics g, int x, int y, int spot, Bitmap off)
        {
            g.Clear(Color.Black);
            int cx = off.Width / 2 + x;
            int cy = off.Height / 2 + y;
            g.FillEllipse(Brushes.White, cx - spot / 2, cy - spot / 2, spot, spot);
        }
    }
}
