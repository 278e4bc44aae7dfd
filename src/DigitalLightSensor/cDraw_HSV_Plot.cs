/*
 * Renders a hue and saturation disc into a fresh bitmap shown in a PictureBox, and marks where an
 * RGB colour with channels from 0 to 1 falls on it. Draw replaces the bitmap and outlines the
 * disc. It then fills the disc pixel by pixel, with hue around the rim fading to white at the
 * centre, and draws two ring markers: one at the colour's hue and chroma, and one on the rim at
 * the same hue. The drawing helpers all write to CanvasBitmap, so they depend on Draw having
 * swapped in the current bitmap. Static helpers convert between pixels and a plot range bounded by
 * kMaxX and kMaxY.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LabJack = LabJack.LabJackUD;

namespace DigitalLightSensor
{
    class cDraw_HSV_Plot
    {
        /// <summary>
        /// Upper bounds of the plot range for the static pixel conversions: x from 0 to kMaxX spans
        /// the bitmap width, and y from 0 to kMaxY spans its height.
        /// </summary>
        public const double kMaxX = 0.80;
        public const double kMaxY = 0.90;

        private Double m_maxY;

        PictureBox Canvas;
        public Bitmap CanvasBitmap;
        /// <summary>
        /// Square box anchored at (0,0), with each side equal to the shorter PictureBox edge minus
        /// 4. Half its width is the disc radius used for both drawing and marker placement.
        /// </summary>
        Rectangle mHSV_Rect;

        public cDraw_HSV_Plot(PictureBox HSV_Plot)
        {
            Canvas = HSV_Plot;
            // Using the shorter edge makes the disc fit. For example, a 200 x 150 box gives a
            // 146-pixel square and a radius of 73.
            int minEdge = Canvas.Width;
            if (Canvas.Height < Canvas.Width) minEdge = Canvas.Height;
            mHSV_Rect.Width = minEdge - 4;
            mHSV_Rect.Height = minEdge - 4;

            lanvoVel.APIStructures.dColor RGB;
            RGB.Red = 1; RGB.Blue = 1; RGB.Green = 0.5;
            // This first Draw leaves CanvasBitmap non-null and Canvas.Image set, with markers for
            // the sample colour (1, 0.5, 1).
            Draw(false, RGB);
        }



        // Draw ----------------------------------------------------------------
        public void Draw(bool flag, lanvoVel.APIStructures.dColor xyz)
        {
	        // A new bitmap is created on every draw and the previous one is disposed once replaced.
	        Bitmap oldBitmap = CanvasBitmap;
	        CanvasBitmap = new Bitmap(Canvas.Width, Canvas.Height);
	        // Order matters: the outline comes first, the hue fill paints over it wherever pixels
	        // coincide, and the markers go last so they stay on top.
	        DrawOutline();
	        DrawHueCircle(flag, xyz);
	        Paint_0_TargetAt(xyz);
            Canvas.Image = CanvasBitmap;
            if (oldBitmap != null) oldBitmap.Dispose();
        }

        // Draw ----------------------------------------------------------------
        public void Draw2(bool flag, lanvoVel.APIStructures.dColor xyz)
        {
            // Same steps as Draw, in the same order.
            Bitmap oldBitmap = CanvasBitmap;
            CanvasBitmap = new Bitmap(Canvas.Width, Canvas.Height);
            DrawOutline();
            DrawHueCircle(flag, xyz);
            Paint_0_TargetAt(xyz);
            Canvas.Image = CanvasBitmap;
            if (oldBitmap != null) oldBitmap.Dispose();
        }

        // Get Graphic for the CanvasBitmap --------------------------------------------
        public Graphics CanvasGraphic
        {
            // Each read creates a new Graphics on whatever bitmap CanvasBitmap holds at that
            // moment, so it must be read after Draw has replaced the bitmap.
            get { return Graphics.FromImage(CanvasBitmap); }
        }

        public void DrawOutline()
        {
            CanvasGraphic.DrawArc(Pens.Black, mHSV_Rect, 0, 360);
        }


        // Draw Hue Circle -----------------------------------------------------
        private void DrawHueCircle(bool flag, lanvoVel.APIStructures.dColor xyz)
        {
            // The width is halved in integer maths, so 146 gives 73.0. Rings are painted at every
            // whole radius from 0 out to this value.
            double radius = mHSV_Rect.Width / 2;
            for (int r = 0; r <= radius; r++)
            {
                double theta, angleradius;
                Color color;
                        theta = r * Math.PI;
                        // The angle step in degrees is 72 / (pi r), giving about 5 pi r samples
                        // per ring, roughly two and a half per pixel of circumference; at r = 10
                        // the step is about 2.29 degrees. At r = 0, theta is 0, the step is
                        // infinite, and only the centre pixel at a = 0 is painted.
                        angleradius = (360 / theta) / 5;
                int x = mHSV_Rect.Width;
                int y = mHSV_Rect.Width;

                lanvoVel.APIStructures.dColor mHue;
                mHue.Red = 1; mHue.Green = 1; mHue.Blue = 1;

                // Blend weight toward white: 1 at the centre and 0 at the rim, so saturation grows
                // linearly with radius.
                double row = (radius - r) / radius;
                for (double a = 0; a < 360; a += angleradius)
                {
                    // Adding 90 degrees and using sin for x and cos for y puts hue 0 (red) to the
                    // right of centre. Hue then increases counter-clockwise on screen: a = 90
                    // gives sin 0 and cos -1, a point above the centre.
                    double rad = Math.PI * (90 + a) / 180;

                    double sin = Math.Sin(rad);
                    double cos = Math.Cos(rad);

                    x = (int)(r * sin + 1 + mHSV_Rect.Width / 2);
                    y = (int)(r * cos + 1 + mHSV_Rect.Height / 2);


                    mHue = Hue_to_RGB(a);

                    // Blends the pure hue toward white by row. For example, red at half radius
                    // (row 0.5) gives 255, 127, 127, because the byte cast truncates 127.5.
                    byte red = (byte)(255 * (mHue.Red * (1 - row) + row));
                    byte green = (byte)(255 * (mHue.Green * (1 - row) + row));
                    byte blue = (byte)(255 * (mHue.Blue * (1 - row) + row));

                    color = Color.FromArgb(red, green, blue);
                    // With flag set, every disc pixel takes the colour of xyz instead, so the disc
                    // becomes a solid swatch.
                    if (flag) color = RGB_to_Color(xyz);
                    CanvasBitmap.SetPixel(x, y, color);
                }
            }
        }


        /// <summary>
        /// Piecewise-linear hue wheel in six 60-degree sectors; in each sector one channel is 1,
        /// one is 0 and one ramps. For example, 90 degrees lies in the second sector with n = 0.5,
        /// giving red 0.5, green 1, blue 0.
        /// </summary>
        private lanvoVel.APIStructures.dColor Hue_to_RGB(Double degree)
        {	// descending from Red at angle 0
	        // ascending Blue at angle 4 * 60 + 0.

            lanvoVel.APIStructures.dColor xyz;
            Double n;

            if (degree < 60.0) 
	        {
		        n = degree / 60.0;
                xyz.Red = 1; xyz.Green = n; xyz.Blue = 0;
	        } 
	        else if (degree < 120.0) 
	        {
		        n = (degree - 60.0) / 60.0;
                xyz.Red = 1 - n; xyz.Green = 1; xyz.Blue = 0;
	        }
	        else if (degree < 180.0) 
	        {
		        n = (degree - 120.0) / 60.0;
                xyz.Red = 0; xyz.Green = 1; xyz.Blue = n;
	        }
	        else if (degree < 240.0) 
	        {
		        n = (degree - 180.0) / 60.0;
                xyz.Red = 0; xyz.Green = 1 - n; xyz.Blue = 1;
	        }
	        else if (degree < 300.0) 
	        {
		        n = (degree - 240.0) / 60.0;
                xyz.Red = n; xyz.Green = 0; xyz.Blue = 1;
	        }
	        else 
	        {
		        n = (degree - 300.0) / 60.0;
                xyz.Red = 1; xyz.Green = 0; xyz.Blue = 1 - n;
            }
            return (xyz);
        }


        // Calc XY coord from RGB ----------------------------------------------
        private void RGB_to_XY(bool FullSat, lanvoVel.APIStructures.dColor RGB, ref int xx, ref int yy)
        {
	        // Hue comes from GetHue on the byte-scaled colour, while chroma (largest minus
	        // smallest channel, 0 to 1) sets the distance from the centre. For example, (1, 0.5,
	        // 0.5) has hue 0 and chroma 0.5, so it lands halfway out on the right, where
	        // DrawHueCircle paints that same colour.
	        Color color = RGB_to_Color(RGB); ;
	        float Hue = color.GetHue();
	        double chroma = Max(RGB) - Min(RGB);
	        // The 90-degree shift matches the angle convention of DrawHueCircle; subtracting 360
	        // afterwards leaves sin and cos unchanged.
	        Hue += 90;
	        if (Hue < 360) Hue = Hue - 360;
            double rad = Math.PI * Hue / 180;
	        double sin = Math.Sin(rad);
	        double cos = Math.Cos(rad);
	        double radius = mHSV_Rect.Width / 2;

	        // FullSat skips the chroma scaling, which puts the point on the rim at the same hue.
	        if (!FullSat) { sin = sin * chroma; cos = cos * chroma; }
	        xx = (int)(radius * sin + 1 + mHSV_Rect.Width / 2);
	        yy = (int)(radius * cos + 1 + mHSV_Rect.Height / 2);
        }


        // Calc MaxRGB ---------------------------------------------------------
        private Double Max(lanvoVel.APIStructures.dColor RGB)
        {
	        double max = RGB.Red;
	        if (RGB.Green > max) max = RGB.Green;
	        if (RGB.Blue > max) max = RGB.Blue;
	        return (max);
        }


        // Calc MinRGB ---------------------------------------------------------
        private Double Min(lanvoVel.APIStructures.dColor RGB)
        {
	        Double min = RGB.Red;
	        if (RGB.Green < min) min = RGB.Green;
	        if (RGB.Blue < min) min = RGB.Blue;
	        return (min);
        }


        // RGB to Color --------------------------------------------------------
        public Color RGB_to_Color(lanvoVel.APIStructures.dColor RGB)
        {
	        // Channels are expected in 0 to 1 and are scaled to 0 to 255 with truncation, so 0.5
	        // becomes 127; alpha is always opaque.
	        byte Scale = 255;
	        byte red = (byte)(RGB.Red * Scale);
	        byte green = (byte)(RGB.Green * Scale);
	        byte blue = (byte)(RGB.Blue * Scale);
	        byte alpha = 255;
            Color color = Color.FromArgb(alpha, red, green, blue);
	        return (color);
        }


        // Paint Target AT XYZ values ---------------------------------------------
        private void Paint_0_TargetAt(lanvoVel.APIStructures.dColor RGB)
        {
	        // Two markers per colour: the first at its real hue and chroma, the second on the rim
	        // at the same hue. The gap between them shows how far the colour is from full
	        // saturation.
	        int x = 0, y = 0;
	        RGB_to_XY(false, RGB, ref x, ref y);
	        Paint_0_TargetAt(x, y);
	        RGB_to_XY(true, RGB, ref x, ref y);
	        Paint_0_TargetAt(x, y);
        }
        private void Paint_0_TargetAt(int x, int y)
        {
	        // Negative coordinates skip drawing; otherwise a 4-pixel and a 10-pixel circle are
	        // centred on the point.
	        if (x < 0) return;
	        if (y < 0) return;
            Graphics graphics = Graphics.FromImage(CanvasBitmap);
	        graphics.DrawEllipse(Pens.Black, x - 2, y - 2, 4, 4); ;
	        graphics.DrawEllipse(Pens.Black, x - 5, y - 5, 10, 10);
        }


        // Give me a Color and I'll give you Full Hue --------------------------
        public Color Get_Hue_Color(lanvoVel.APIStructures.dColor RGB)
        {
	        // Keeps only the hue and returns the fully saturated colour for it. For example, (1,
	        // 0.5, 0.5) has hue 0 and returns opaque pure red.
	        Color color = RGB_to_Color(RGB);
	        float hue = color.GetHue();
	        RGB = Hue_to_RGB(hue);
	        return (RGB_to_Color(RGB));
        }
        private lanvoVel.APIStructures.dColor Get_Hue(lanvoVel.APIStructures.dColor RGB)
        {
            Color color = RGB_to_Color(RGB);
            float hue = color.GetHue();
            return (Hue_to_RGB(hue));
        }


        // Create an X at Location ---------------------------------------------
        private void Paint_X_At_Hue(lanvoVel.APIStructures.dColor RGB)
        {
	        Color color = RGB_to_Color(RGB);
	        float hue = color.GetHue();
            // Hue_to_RGB output always has one channel at 1 and another at 0, so its chroma is 1.
            // Both markers drawn by Paint_X_TargetAt therefore fall on the rim at the same point.
            lanvoVel.APIStructures.dColor hueRGB = Hue_to_RGB(hue);
	        Paint_X_TargetAt(hueRGB);
        }
        private void Paint_X_TargetAt(lanvoVel.APIStructures.dColor RGB)
        {
            int x = 0, y = 0;
            RGB_to_XY(false, RGB, ref x, ref y);
            Paint_x_TargetAt(x, y);
            RGB_to_XY(true, RGB, ref x, ref y);
            Paint_x_TargetAt(x, y);
        }
        private void Paint_x_TargetAt(int x, int y)
        {
            Graphics graphics = Graphics.FromImage(CanvasBitmap);
            // Draws an X four pixels across, inside a 10-pixel circle.
            graphics.DrawLine(Pens.Black, x - 2, y - 2, x + 2, y + 2);
            graphics.DrawLine(Pens.Black, x + 2, y - 2, x - 2, y + 2);
            graphics.DrawEllipse(Pens.Black, x - 5, y - 5, 10, 10);
        }
             






        public static void swap(ref int A, ref int B)
        {
            int C = A;  A = B;  B = C;
        }

        public static int xToPixel(double x, Bitmap CanvasBitmap)
        {
            // Maps x in 0 to kMaxX linearly onto 0 to the bitmap width; for example, width 400 and
            // x 0.4 give pixel 200.
            return ((int)(x * CanvasBitmap.Width / kMaxX));
        }

        public static int yToPixel(double y, Bitmap CanvasBitmap)
        {
            // Flips the axis so y 0 is the bottom row and kMaxY is the top. For example, height
            // 300 and y 0.45 give 300 - 150 = 150.
            return ((int)(CanvasBitmap.Height - y * CanvasBitmap.Height / kMaxY));
        }


        static public double PixelToX(int pix, Bitmap CanvasBitmap)
        {
            return PixelToX((double)pix, CanvasBitmap);
        }
        static public double PixelToX(double pix, Bitmap CanvasBitmap)
        {
            // Inverse of xToPixel, apart from the int truncation there: pixel 200 of width 400
            // gives 0.4.
            return (kMaxX * pix / CanvasBitmap.Width);
        }
        static public double PixelToY(int pix, Bitmap CanvasBitmap)
        {
            return PixelToY((double)pix, CanvasBitmap);
        }
        static public double PixelToY(double pix, Bitmap CanvasBitmap)
        {
            // Scales linearly with no flip, so pixel 0 gives 0 and pixel Height gives kMaxY.
            // Applied to a yToPixel result, it yields kMaxY minus the original y.
            return kMaxY * pix / CanvasBitmap.Height;
        }


 

    }

}
