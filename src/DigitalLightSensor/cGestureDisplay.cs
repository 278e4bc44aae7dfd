/*
 * Shows gesture feedback in a PictureBox and on maximized forms opened on the first two screens.
 * One path draws a stored icon for each gesture value and goes back to the waiting icon after half
 * a second. The other path runs through Check_Gesture: it pans and zooms a large photo, holds the
 * view in the shared xoff, yoff and scale fields, and redraws it into one reused canvas bitmap.
 * Button dots and swipe lines are then painted over that canvas. InitMonitors has to run before
 * any photo redraw, because Get_New_Bitmap reads both monitor forms.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    class cGestureDisplay
    {
        PictureBox TabCanvas;
        /// <summary>
        /// Gesture whose icon Load_Picture drew last; Delayed_Wait_Display checks it so the waiting
        /// icon is drawn only once.
        /// </summary>
        public    lanvoVel.APIStructures.sGestureLanguage  Last_Picture = sGestureLanguage.Waiting;


        /// <summary>
        /// Size of the drawn photo relative to the view: at 4.0 the photo is four times the width
        /// and height of the box or form.
        /// </summary>
        double            scale      = 4.0;
        Bitmap            CanvasBitmap;
        /// <summary>
        /// Icons indexed by the integer value of sGestureLanguage, filled in the constructor.
        /// </summary>
        Bitmap[]          Pictures ;
        Bitmap            Picture;
        Bitmap            Picture1;
        Bitmap            Picture2;
        /// <summary>
        /// Picks the photo being panned: true shows Picture1 and false shows Picture2. A
        /// three-button press flips it.
        /// </summary>
        bool              Gesture_Picture  = false;
        Pen               mBlackPen;
        /// <summary>
        /// xoff and yoff are the top-left corner of the view inside the scaled photo, in box
        /// pixels; the photo is drawn at minus these values.
        /// </summary>
        int xoff;
        int yoff;
        
        /// <summary>
        /// Buffer shared by Load_Picture and Get_New_Bitmap, so each draw overwrites the previous
        /// image in place.
        /// </summary>
        Bitmap            myCanvas;
        Bitmap            myMonitor;
        
        
        
        public Form       Monitor1;
        public Form       Monitor2;
        public bool       Monitor2Exists = false;


        public cGestureDisplay(PictureBox Gesture_Plot)
        {

            TabCanvas = Gesture_Plot;
            string myDocPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
       
             // Load image using executing assembly
       

        Pictures = new Bitmap[21];

        // Any exception while loading is swallowed, leaving that slot and every later one in this
        // block null.
        try
        {
           
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            // Embedded resource names are the assembly name, a dot, then the file name.
            string myNameSpace = asm.GetName().Name + '.';
            
            System.IO.Stream str = asm.GetManifestResourceStream(myNameSpace + "Gesture1.jpg");
            Picture1 = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture2.jpg");
            Picture2 = new Bitmap(str);
            
           
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Started.jpg");
            Pictures[1]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Outline.jpg");
            Pictures[0]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Button_E.jpg");
            Pictures[16]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Button_Held.jpg");
            Pictures[18]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Button_N.jpg");
            Pictures[14]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Button_Released.jpg");
            Pictures[19]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Button_S.jpg");
            Pictures[15]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Button_W.jpg");
            Pictures[17]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Cross_E_W.jpg");
            Pictures[4]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Cross_N_S.jpg");
            Pictures[2]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Cross_NE_SW.jpg");
            Pictures[6]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Cross_NW_SE.jpg");
            Pictures[8]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Cross_S_N.jpg");
            Pictures[3]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Cross_SE_NW.jpg");
            Pictures[9]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Cross_SW_NE.jpg");
            Pictures[7]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Cross_W_E.jpg");
            Pictures[5]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Tap_N.jpg");
            Pictures[10]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Tap_S.jpg");
            Pictures[11]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Tap_E.jpg");
            Pictures[12]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Tap_W.jpg");
            Pictures[13]  = new Bitmap(str);
            str = asm.GetManifestResourceStream(myNameSpace + "Gesture_Outline.jpg");
            Pictures[20]  = new Bitmap(str);
        }
        catch
        { }
        

            mBlackPen = new Pen(Color.Black);
            mBlackPen.Width = 8.0f;

            // Sized to the PictureBox once here; nothing in this class reallocates it.
            myCanvas = new Bitmap(TabCanvas.Width, TabCanvas.Height);


            // Centres the view at scale 4: with a 200-wide box the photo is 800 wide, and 300 =
            // (800 − 200) / 2.
            xoff = TabCanvas.Width  * 3 / 2;
            yoff = TabCanvas.Height * 3 / 2;

            scale = 4.0;

            return;
        }


        public void Delayed_Wait_Display(DateTime Last_End_Date)
        {
            int elapsed_time = (int)(System.DateTime.Now.Subtract(Last_End_Date).TotalMilliseconds);

            // Redraws only while another icon is showing, so repeated calls after the timeout do
            // nothing.
            if (Last_Picture != sGestureLanguage.Waiting)
                if (elapsed_time > 500)       // 0.5 s
                    Load_Picture(sGestureLanguage.Waiting);
        }

        public void Load_Picture(sGestureLanguage ges)
        {
            int i = (int)ges;

            Last_Picture = ges;

            Graphics gg = Graphics.FromImage(myCanvas);
            Rectangle r = new Rectangle(0, 0, TabCanvas.Width, TabCanvas.Height);
            // Stretches the icon over the whole box, covering whatever the buffer held; gesture
            // values outside 0–20 have no slot.
            gg.DrawImage(Pictures[i], r);

            TabCanvas.Image = myCanvas;
        }

        public void InitMonitors()
        {
            Monitor2Exists = false;
            System.Windows.Forms.Screen[] screens = System.Windows.Forms.Screen.AllScreens;
            Monitor1 = InitMonitor(screens[0]);

            // GetUpperBound(0) is the screen count minus one, so with a single screen the method
            // returns here.
            int x = screens.GetUpperBound(0);
            if (x < 1) return;


            Monitor2 = InitMonitor(screens[1]);
            Monitor2Exists = true;
        }

        /// <summary>
        /// Opens a maximized form on the given screen's bounds and returns it, and also stores it
        /// in Monitor2, so Monitor2 is set after InitMonitors even with one screen, where it is the
        /// same form as Monitor1.
        /// </summary>
        public Form InitMonitor(Screen Screen)
        {
            Monitor2 = new Form();
            Monitor2 = new Form();
            Monitor2.Width = Screen.Bounds.Width;
            Monitor2.Height = Screen.Bounds.Height;
            Monitor2.StartPosition = FormStartPosition.Manual;
            Monitor2.Location = Screen.Bounds.Location;
            System.Drawing.Point p = new System.Drawing.Point(Screen.Bounds.Location.X, Screen.Bounds.Location.Y);
            Monitor2.Location = p;
            Monitor2.WindowState = FormWindowState.Maximized;
            Monitor2.Show();

            return Monitor2;
        }

        public void Display_Background()
        {
            Monitor1.BackgroundImage    = CanvasBitmap;
            // The second form gets the same bitmap only when a second screen was found.
            if (Monitor2Exists) 
            Monitor2.BackgroundImage    = CanvasBitmap;

           return;
        }


        public Bitmap Get_New_Bitmap()
        {
            Graphics gg = Graphics.FromImage(myCanvas);

            int zoom = 1;
            Rectangle r;
            Graphics gMonitor;

            // A form is painted only once its window exists; Created is false before Show.
            if (Monitor1.Created)
            {
                gMonitor = Monitor1.CreateGraphics();
                // Integer ratio of form width to box width: a 1920-wide form over a 200-wide box
                // gives 9, and the offsets are multiplied by it to show about the same region.
                zoom = Monitor1.Width / TabCanvas.Width;
                r = new Rectangle((-xoff) * zoom, (-yoff) * zoom, (int)(Monitor1.Width  * scale), (int)(Monitor1.Height * scale));

                if (Gesture_Picture)
                    gMonitor.DrawImage(Picture1, r);
                else
                    gMonitor.DrawImage(Picture2, r);
            }


            if (Monitor2.Created)
            {
                gMonitor = Monitor2.CreateGraphics();
                zoom = Monitor2.Width / TabCanvas.Width;
                r = new Rectangle((-xoff) * zoom, (-yoff) * zoom, (int)(Monitor2.Width * scale), (int)(Monitor2.Height * scale));

                if (Gesture_Picture)
                    gMonitor.DrawImage(Picture1, r);
                else
                    gMonitor.DrawImage(Picture2, r);
            }


            // Same view drawn into the buffer at box size, with the photo rectangle scale times
            // the box and shifted by the offsets.
            r = new Rectangle(-xoff, -yoff, (int)(TabCanvas.Width * scale), (int)(TabCanvas.Height * scale));

            if (Gesture_Picture )
                gg.DrawImage(Picture1, r);
            else
                gg.DrawImage(Picture2, r);

            return myCanvas;
        }

        public void Init_Gesture_Display()
        {

            // Resets the view to the centred start at 4×, then redraws the box and the forms.
            xoff = TabCanvas.Width  * 3 / 2;
            yoff = TabCanvas.Height * 3 / 2;

            scale = 4.0;

            TabCanvas.Image = Get_New_Bitmap();
            Display_Background();
        }


        public void Check_Gesture(sGesture3_Events GEvents)
        {
            // Zoom and mode changes run first, then panning, then drawing, so the redraw shows
            // this event's state. The first two run even when New_Event is false.
            Process_Buttons_Display3(GEvents);
            Process_Gesture_Display3(GEvents);
            Draw_Ges3(GEvents);

            return;
        }


        public void Draw_Ges3(sGesture3_Events G3)
        {

            if (!G3.New_Event) return;
            TabCanvas.Image = Get_New_Bitmap();
            // Positions map dx, dy to quarter points: dx −1 is the right quarter and 1 the left;
            // dy 1 is the top quarter and −1 the bottom. These calls mark top-right, bottom-right
            // and bottom-left. A Right press lights both right marks, a Bottom press both bottom
            // marks, and a three-button press all three.
            if (G3.Button_TR_Down_Event || G3.Button_Right_Down_Event || G3.Button_Three_Down_Event)   Draw_Button(16, -1, 1);
            if (G3.Button_BR_Down_Event || G3.Button_Right_Down_Event || G3.Button_Bottom_Down_Event || G3.Button_Three_Down_Event) Draw_Button(16, -1, -1);
            if (G3.Button_BL_Down_Event || G3.Button_Bottom_Down_Event || G3.Button_Three_Down_Event) Draw_Button(16, 1, -1);
            // Each swipe draws a line along the bottom or right side; Bottom_LR runs from
            // bottom-left (1,−1) to bottom-right (−1,−1).
            if (G3.Gesture_Bottom_LR_Event) Draw_Arrow(1, -1, -1, -1);
            if (G3.Gesture_Bottom_RL_Event) Draw_Arrow(-1, -1, 1, -1);
            if (G3.Gesture_Right_TB_Event)  Draw_Arrow(-1, 1, -1, -1);
            if (G3.Gesture_Right_BT_Event)  Draw_Arrow(-1, -1, -1, 1);
            if (G3.Gesture_Bottom_LR_Event || G3.Gesture_Bottom_RL_Event || G3.Gesture_Right_TB_Event || G3.Gesture_Right_BT_Event) 
                Display_Background();
           return;

        }


       
        public void Process_Buttons_Display3(sGesture3_Events G3)
        {

            // A three-button press swaps photos and restarts the centred view, returning so no
            // zoom applies in the same event.
            if (G3.Button_Three_Down_Event)
            {
                Gesture_Picture = !Gesture_Picture;
                Init_Gesture_Display();
                return;
            }

            if (G3.Button_Bottom_Held_Event)
            {
                double oldScale = scale;
                scale *= 1.1;
                // The scale stays between 1 and 8.
                if (scale > 8.0) scale = 8.0;
                // Offsets are scaled by the capped ratio, so zoom grows away from the photo's
                // top-left corner: at scale 4, xoff 300 becomes 330 at 4.4.
                xoff = (int)(xoff * scale / oldScale);
                yoff = (int)(yoff * scale / oldScale);
            }
            else if (G3.Button_Right_Held_Event)
            {
                // Each held event zooms out by 10%; the offsets shrink by 0.9 before the floor of
                // 1 is applied to scale.
                scale *= 0.9;
                xoff = (int)(xoff * 0.9);
                yoff = (int)(yoff * 0.9);

                if (scale < 1.0) scale = 1.0;
            }

            return;
        }


        public void Process_Gesture_Display3(sGesture3_Events G3)
        {
            int pixels = 100;
            // This local flag shadows the scale field, so the field is reached through this.scale
            // below.
            bool scale = false;

            Int64 length = (Int64)G3.Gesture_Length;
            // The step is 100 divided by length / 31, with a divisor of at least 1. Lengths 0–61
            // give 100 px, 62–92 give 50, 310 gives 10, and 3131 or more gives 0, so the view does
            // not move.
            length /= 31;

            if (scale)
                length *= length;

            if (length == 0) length = 1;

       
             // A left-to-right swipe on the bottom lowers xoff and moves the view left;
             // right-to-left raises it.
             if (G3.Gesture_Bottom_LR_Event) 
               {
               xoff -= (pixels / (int)length);
               if (xoff < 0) xoff = 0;
               // The offset stays between 0 and the image width minus one view width, which is
               // three canvas widths at scale 4.
               if (xoff > (int)(TabCanvas.Width * (this.scale - 1))) xoff = (int)(TabCanvas.Width * (this.scale - 1));
             }

             if (G3.Gesture_Bottom_RL_Event) 
             {
                 xoff += (pixels / (int)length);
                 if (xoff < 0) xoff = 0;
                 if (xoff > (int)(TabCanvas.Width * (this.scale - 1)))  xoff = (int)(TabCanvas.Width * (this.scale - 1));
             }

             // Top-to-bottom on the right side moves the view up and bottom-to-top moves it down,
             // clamped like the horizontal case.
             if (G3.Gesture_Right_TB_Event)
             {
                 yoff -= (pixels / (int)length);
                 if (yoff < 0) yoff = 0;
                 if (yoff > (int)(TabCanvas.Height * (this.scale - 1))) yoff = (int)(TabCanvas.Height * (this.scale - 1));
             }

             if (G3.Gesture_Right_BT_Event) 
             {
                 yoff += (pixels / (int)length);
                 if (yoff < 0) yoff = 0;
                 if (yoff > (int)(TabCanvas.Height * (this.scale - 1)))  yoff = (int)(TabCanvas.Height * (this.scale - 1));
             }

            return;
        }


        public void Draw_Arrow(int sx, int sy, int ex, int ey)
        {
            // Draws on whatever TabCanvas.Image holds, which after Get_New_Bitmap is the shared
            // buffer.
            Graphics gTC = Graphics.FromImage(TabCanvas.Image);
            int border = 12;
            int width = TabCanvas.Width  - (border * 2);
            int height = TabCanvas.Height - (border * 2);
            // Grid values 1, 0 and −1 map to 1/4, 1/2 and 3/4 of the inner area. With a 200-wide
            // box, width is 176, so sx 1 gives 12 + 44 = 56 and sx −1 gives 12 + 132 = 144; the
            // integer division happens before the float conversion.
            float gsx = border + ((2 - sx) * width / 4);
            float gsy = border + ((2 - sy) * height / 4);
            float gex = border + ((2 - ex) * width / 4);
            float gey = border + ((2 - ey) * height / 4);


            // The pen is shared, so each drawing method sets its width before use.
            mBlackPen.Width = 4.0f;
            gTC.DrawLine(mBlackPen, gsx, gsy, gex, gey);
            int arrow = 10;
            // The end point gets an X reaching 10 pixels each way instead of an arrowhead.
            gTC.DrawLine(mBlackPen, gex - arrow, gey - arrow, gex + arrow, gey + arrow);
            gTC.DrawLine(mBlackPen, gex + arrow, gey - arrow, gex - arrow, gey + arrow);

            return;
        }


        public void Draw_Button(int size, int dx, int dy)
        {
            Graphics gTC = Graphics.FromImage(TabCanvas.Image);
            int width = TabCanvas.Width  - (size * 2);
            int height = TabCanvas.Height - (size * 2);
            // Same mapping with size as the margin: with a 200-wide box and size 16, width is 168
            // and dx −1 gives 16 + 126 = 142.
            float gx = size + ((2 - dx) * width / 4);
            float gy = size + ((2 - dy) * height / 4);

            mBlackPen.Width = size;
            // A circle of diameter size is stroked with a pen size wide, so it shows as a solid
            // dot about twice size across.
            gTC.DrawEllipse(mBlackPen, gx - (size / 2), gy - (size / 2), size, size);

            return;
        }




    }
}
