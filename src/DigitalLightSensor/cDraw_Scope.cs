//////////////////////////////////////////////////////////////////////////////
// Draw_Graph.cs
// Graph as scope function library
//////////////////////////////////////////////////////////////////////////////

using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DigitalLightSensor
{
	

	/// <summary>
	/// Draws a scope-style graph into the bitmap given at construction. Each wave is stored in
	/// m_Poly as screen-space points, converted from user values through the current scale, and
	/// Paint clears the bitmap and redraws the frame, grid, waves and text. Set_Scale must be
	/// called before points are added or cleared, because every conversion divides by the X and Y
	/// scale spans.
	/// </summary>
	public class cDraw_Scope
	{
		/// <summary>
		/// Pixel margins between the bitmap edge and the plotting frame (top, bottom, left, right).
		/// GenFrame uses them to place the frame, and Draw_Text uses them to place labels in the
		/// margins.
		/// </summary>
		public int SHRINKT = 40;
        public int SHRINKB = 20;
        public int SHRINKL = 20;
        public int SHRINKR = 20;
        /// <summary>
        /// Number of decades across the frame in log mode; Draw_Hash gives each decade Width /
        /// XHASHLOG pixels.
        /// </summary>
        public int XHASHLOG = 5;

        private bool m_No_Hash = false;
        private bool m_Log = false;

        private int m_Active_Wave;
        private int m_Space;
        /// <summary>
        /// Index of the last wave added, so -1 means none; Get_Num_Waves returns this value plus
        /// one.
        /// </summary>
        private int m_Wave_Count;
        /// <summary>
        /// Pen style used by Draw_Wave: 1 is solid, 0 is evenly dashed and 2 is dash-dot. Any other
        /// value draws nothing.
        /// </summary>
        private int m_Line;
        private int m_TRLines;
        private int m_TLLines;
        /// <summary>
        /// Chooses which waves Draw_Waves1 draws: 0 draws all, 1 the active wave plus up to three
        /// after it, 2 every wave up to the active one, and 3 or 4 the active wave only.
        /// </summary>
        private int m_Display_Mode;
        private int m_spot_size;
        /// <summary>
        /// Number of grid divisions. GenFrame trims the frame to a multiple of these so each cell
        /// is a whole number of pixels.
        /// </summary>
        private int m_YHASH = 10;
        private int m_XHASH = 10;
        
        private string[] m_LText;   //top left corner text storage
        private string[] m_RText;   //top right corner text storage
        private string m_Title;     //title string
        private string m_XLable;    //x axis label
        private string m_YLable;    //y axis label
        
        private double[] m_xscale;  //array of doubles
        private double[] m_yscale;  //array of doubles
        private double[] m_ymax;    //array of doubles

        private int[] m_TRColor;     //asocciated font color
        private int[] m_TLColor;     //associated font color

        private float m_Spacing;     //text spacing equal 1 text height
        private float m_FontSize = 8;
        private double m_min_Yscale; //graph data limit
        private double m_max_Yscale; //graph data limit
        private double m_min_Xscale; //graph data limit
        private double m_max_Xscale; //graph data limit

        private Pen mPen;
        private Pen mThinPen;
        private Pen mFatPen;
        private Pen mRedPen;
        private Pen mGrayDotPen;
        
        /// <summary>
        /// Whole bitmap area; X and Y stay 0 because only Width and Height are set.
        /// </summary>
        private Rectangle m_SRect;   //full graph box including labels
        /// <summary>
        /// Plotting frame made by GenFrame. Wave points are stored already shifted by its Left and
        /// Top.
        /// </summary>
        private Rectangle m_FRect;   //subset inside box

        private Font m_Font;          //texts font
        private Font m_LargeFont;     //large texts font
        private FontStyle m_FontStyle;//text style bold,regular,italic,etc
        
        private Color[] m_Colors;    //color palette

        /// <summary>
        /// Room in each top-text column; Add_Text drops any text past this many lines.
        /// </summary>
        private int NTLINES = 20;
        /// <summary>
        /// Size of m_Poly; Gen_Add_Blank_Wave stops adding once index MAX_WAVES - 1 is used.
        /// </summary>
        private int MAX_WAVES = 128;

        /// <summary>
        /// One wave as ready-to-draw screen points. When made by Gen_Add_Blank_Wave, count equals
        /// pt.Length.
        /// </summary>
        public struct PolyPoint
        {
            public int count;            //number of points
            public Point[] pt;           //array of points
            public bool line;            //line mode or point mode
            public Color color;          //wave color
            public bool enable;          //wave enable/disable
        }

        private PolyPoint[] m_Poly;
        private Graphics m_Graphics;
        private Color m_Background;

        /// <summary>
        /// The frame is sized from the bitmap at construction only. InitVar must run first:
        /// InitColors fills the palette array it allocates, and InitScopeBox builds fonts from the
        /// size and style it sets.
        /// </summary>
        public cDraw_Scope(Color bg,System.Drawing.Bitmap m_Bitmap)
		{
            m_Background = bg;
            InitVar();
            InitColors();
            m_Graphics = Graphics.FromImage(m_Bitmap);
            m_SRect.Width = m_Bitmap.Width;
            m_SRect.Height = m_Bitmap.Height;
            m_FRect = GenFrame(m_SRect);
            InitScopeBox();

		}

        private void InitVar()
        {
 			m_FontSize = 8;
            m_FontStyle = FontStyle.Bold;
            m_Colors = new Color[8];
            m_Wave_Count = -1;
            m_Active_Wave = 0;
            // Top-text rows are m_Space * m_Spacing apart, which is 8 * 2 = 16 with these values.
            m_Space = (int)(m_FontSize);
            m_Spacing = 2;
            m_TRLines = 0;
            m_TLLines = 0;
            //gen text space
            m_LText = new string[NTLINES];
            m_RText = new string[NTLINES];
            m_TRColor = new int[NTLINES];
            m_TLColor = new int[NTLINES];
            //gen frame space
            m_xscale = new double[MAX_WAVES];
            m_yscale = new double[MAX_WAVES];
            m_ymax = new double[MAX_WAVES];
            m_Poly = new PolyPoint[MAX_WAVES];
            m_Line = 1;
        }

        //frame is a subset of the whole window that will contain the scope waves and hash
        //frame will always be map to the left border
        private Rectangle GenFrame(Rectangle r)
        {
            //adjust by its shrinkge factor
            int i = r.Width - (SHRINKL + SHRINKR);
            // Example for a 505 x 300 bitmap: 505 - 40 = 465, truncated to 460 wide; 300 - 60 =
            // 240 high. The frame then starts 20 in and 40 down.
            i /= m_XHASH;	//normalize frame size for integer divide
            i *= m_XHASH;
            // Same as setting Width to i.
            r.Width -= (r.Width - i);
            int j = r.Height - (SHRINKT + SHRINKB);
            j /= m_YHASH;	//normalize frame size for integer divide
            j *= m_YHASH;
            r.Height -= (r.Height - j);
            //shink sides to fit hash evenly
            r.X = r.Left + SHRINKR;
            r.Y = r.Top + SHRINKT;

            return r;
        }

        /// <summary>
        /// Eight-color palette. Waves and text pick from it with index % 8, so colors repeat every
        /// eight waves.
        /// </summary>
        private void InitColors()
        {
            m_Colors[0] = Color.Black;
            m_Colors[1] = Color.Red;
            m_Colors[2] = Color.Green;
            m_Colors[3] = Color.Blue;
            m_Colors[4] = Color.DarkViolet;
            m_Colors[5] = Color.Orange;
            m_Colors[6] = Color.Magenta;
            m_Colors[7] = Color.Cyan;
        }

        //initalize font and text styles and colors
        private void InitScopeBox()
        {
            // The large font, 2 points bigger, is used only for the title.
            m_Font = new Font("Arial", m_FontSize, m_FontStyle);
            m_LargeFont = new Font("Arial", m_FontSize+2, m_FontStyle);
            
            mPen = new Pen(Color.Black);
            
            mThinPen = new Pen(Color.Black);
       
            mFatPen = new Pen(Color.Black);
            mFatPen.Width = 5;
        
            mRedPen = new Pen(Color.Red);
            mRedPen.Width = 5;
        
            mGrayDotPen = new Pen(Color.Gray);
            mGrayDotPen.DashStyle = DashStyle.Dash;
        }

        /*
        /// <summary>
        ///  Add line style drawing functions
        /// </summary>
        */
        #region polyline functions
        private void mLine(Pen p,int sx,int sy,int ex, int ey)
        {
            // Takes coordinates relative to the frame and shifts them by the frame's top-left,
            // unlike wave points, which are stored already shifted.
            Point s = new Point(sx + m_FRect.Left, sy + m_FRect.Top);
            Point e = new Point(ex + m_FRect.Left, ey + m_FRect.Top);
            m_Graphics.DrawLine(p, s, e);
        }

        /// <summary>
        /// line true draws connected segments through the points; false draws a text marker at
        /// points through DrawPoints.
        /// </summary>
        private void mPolyline(Pen p, PolyPoint pp)
        {
            if (pp.line)
                m_Graphics.DrawLines(p, pp.pt);
            else
                DrawPoints(pp);
        }

        /// <summary>
        /// Draws the letter X in the normal font and the wave's own color, with the text's top-left
        /// at each point from index 1 on.
        /// </summary>
        private void DrawPoints(PolyPoint pp)
        {
            string s = "X";
            Font f = new Font("Arial",16);
            SolidBrush b = new SolidBrush(pp.color);
            for (int i = 1; i < pp.count; i++)
                m_Graphics.DrawString(s, m_Font, b, (float)(pp.pt[i].X), (float)(pp.pt[i].Y));
            b.Dispose();
        }
        #endregion

        /*
        /// <summary>
        ///  Add Graph Parameters and draw functions
        /// </summary>
        */
        #region draw scope functions
        private void Draw_Back()
        {
            m_Graphics.DrawRectangle(mThinPen, m_FRect);
        }

        private void Set_Log(bool mode)
        {
            m_Log = mode;
        }

        private bool Get_Log()
        {
            return m_Log;
        }

        private void Set_Hash(int x,int y)
        {
            m_XHASH = x;
            m_YHASH = y;
        }

        private void Set_Hash_Mode(bool mode)
        {
            m_No_Hash = mode;
        }

        private void Draw_Hash()
        {
            if (m_No_Hash) return;
            
            // lw is pixels per decade in log mode. x and y are pixels per grid cell, exact because
            // GenFrame trimmed the frame.
            int lw = m_FRect.Width/XHASHLOG;
            int w = m_FRect.Width;
            int h = m_FRect.Height;
            int x = w / m_XHASH;
            int y = h / m_YHASH;
            int i;

            //hash lines
            for (i = 1; i < m_YHASH; i++)
                mLine(mGrayDotPen, 0, y * i, w, y * i);

            if (m_Log)
            {
                double z ;
                z = 200e3;
                while (z < 1e6)
                {
                    // The log axis puts 10^5 at the left edge, so a value z lands at (log10 z - 5)
                    // * lw. With a 500-pixel frame, lw = 100 and 2e5 maps to about 30 pixels. The
                    // loops draw dotted lines at each multiple within every decade up to 10^10.
                    i = (int)((Math.Log10(z) - 5) * lw);
                    mLine(mGrayDotPen, i, 0, i, h);
                    z += 100e3;
                }
                z = 1e6;
                while (z < 1e7)
                {
                    i = (int)((Math.Log10(z) - 5) * lw);
                    mLine(mGrayDotPen, i, 0, i, h);
                    z += 1e6;
                }
                z = 1e7;
                while (z < 1e8)
                {
                    i = (int)((Math.Log10(z) - 5) * lw);
                    mLine(mGrayDotPen, i, 0, i, h);
                    z += 10e6;
                }
                z = 1e8;
                while (z < 1e9)
                {
                    i = (int)((Math.Log10(z) - 5) * lw);
                    mLine(mGrayDotPen, i, 0, i, h);
                    z += 100e6;
                }
                z = 1e9;
                while (z < 1e10)
                {
                    i = (int)((Math.Log10(z) - 5) * lw);
                    mLine(mGrayDotPen, i, 0, i, h);
                    z += 1e9;
                }
                //log hash lines
                for (i = 1; i < XHASHLOG; i++)
                    mLine(mThinPen, lw * i, 0, lw * i, h);
            }
            else
            {
                //hash lines
                for (i = 1; i < x; i++)
                    mLine(mGrayDotPen, x * i, 0, x * i, h);
                //centers
                mLine(mThinPen, 0, h/2, w, h/2);
                // A solid center cross marks the middle of the linear frame.
                mLine(mThinPen, w/2, 0, w/2, h);
            }
            //border rectangle
            m_Graphics.DrawRectangle(mThinPen, m_FRect);
        }

        private void Draw_Text()
        {
            // Nothing, not even the title or labels, is drawn until at least one wave exists.
            if (m_Wave_Count + 1 == 0) return;

            //draw scope titles
            //get and initalize scale to frame size
            int w = m_FRect.Width;
            int h = m_FRect.Height;
            int l = m_FRect.Left;
            int t = m_FRect.Top;

            //draw top text left
            for (int i = 0; i < m_TLLines; i++)
            {
                // Left-column lines are anchored at their top-left, 10 in from the frame's left
                // edge and 5 below its top, each row one line pitch lower.
                StringFormat sf = new StringFormat(StringFormatFlags.NoClip);
                Brush bz = new SolidBrush(m_Colors[m_TLColor[i]]);
                sf.LineAlignment = StringAlignment.Near;
                sf.Alignment = StringAlignment.Near;
                m_Graphics.DrawString(m_LText[i], m_Font, bz, 10+l, 5+(int)(i*m_Space*m_Spacing)+t, (sf));
            }

            //draw top text right
            for (int i = 0; i < m_TRLines; i++)
            {
                // Far alignment makes the given point the text's right and bottom edge, so
                // right-column lines end 10 in from the frame's right edge.
                StringFormat sf = new StringFormat(StringFormatFlags.NoClip);
                sf.LineAlignment = StringAlignment.Far;
                sf.Alignment = StringAlignment.Far;
                Brush bz = new SolidBrush(m_Colors[m_TRColor[i]]);
                m_Graphics.DrawString(m_RText[i], m_Font, bz, l+w-10, 5+(int)(i*m_Space*m_Spacing)+t, (sf));
            }
           
            //get and initalize scale to whole graph size
            w = m_SRect.Width;
            h = m_SRect.Height;
            l = m_SRect.Left;
            t = m_SRect.Top;

            //draw X label below hash
            Brush b = new SolidBrush(Color.Black);
            StringFormat sfXText = new StringFormat(StringFormatFlags.NoClip);
            sfXText.LineAlignment = StringAlignment.Center;
            sfXText.Alignment = StringAlignment.Center;
            m_Graphics.DrawString(m_XLable, m_Font, b, w / 2, t + h - SHRINKB + 5, sfXText);
            //draw Title top center
            m_Graphics.DrawString(m_Title, m_LargeFont, b, w / 2, t + SHRINKT - 8-m_Space-2, sfXText);
            //draw Y label left of hash
            StringFormat sfYText = new StringFormat(StringFormatFlags.DirectionVertical);
            // The Y label is drawn vertically, left of the frame and starting at mid-height.
            m_Graphics.DrawString(m_YLable, m_Font, b, l + SHRINKL - 12-m_Space, t + h / 2, sfYText);
            
            //draw min/max scale markers
            sfXText.LineAlignment = StringAlignment.Near;
            sfXText.Alignment = StringAlignment.Near;
            // Scale values print with the default ToString, so they are not rounded.
            m_Graphics.DrawString(m_max_Yscale.ToString(), m_Font, b, l+5, t + SHRINKT - 8-m_Space, sfXText);
            m_Graphics.DrawString(m_min_Yscale.ToString(), m_Font, b, l+5, t + h - SHRINKB - 20, sfXText);
            m_Graphics.DrawString(m_min_Xscale.ToString(), m_Font, b, l+20, t + h - SHRINKB - 5, sfXText);
            sfXText.LineAlignment = StringAlignment.Far;
            sfXText.Alignment = StringAlignment.Far;
            m_Graphics.DrawString(m_max_Xscale.ToString(), m_Font, b, w-l-5, t + h - SHRINKB+5, sfXText);
            sfXText.LineAlignment = StringAlignment.Center;
            sfXText.Alignment = StringAlignment.Center;
            // The middle X label shows half of the X maximum, not the midpoint between minimum and
            // maximum.
            m_Graphics.DrawString((m_max_Xscale/2).ToString(), m_Font, b, w/2, t + h - SHRINKB+5, sfXText);
        }
        
        //remove all left/right top text
        private void Remove_Text()
        {
            // Resets only the counts; old strings stay in the arrays until later Add_Text calls
            // overwrite them.
            m_TRLines = 0;
            m_TLLines = 0;
        }

        //add to left/right top text
        private void Add_Text(bool LR, int color, String text)
        {
            // color wraps into the 8-entry palette, so 9 gives red (index 1).
            color %= 8;

            //check boundaries
            if (LR)
            {
                // LR true adds to the right column and false to the left.
                if (m_TRLines >= NTLINES) return;
                m_TRColor[m_TRLines] = color;
                m_RText[m_TRLines] = text;
                m_TRLines++;
            }
            else
            {
                if (m_TLLines >= NTLINES) return;
                m_TLColor[m_TLLines] = color;
                m_LText[m_TLLines] = text;
                m_TLLines++;
            }
        }

        //depreciated function for wave control
        private void Draw_Waves1()
        {
            // Nothing is drawn with no waves or when the active index is past the last wave. Modes
            // 1 and 2 switch back to mode 0 once the active wave is the last one.
            if (m_Wave_Count + 1 == 0) return;
            if (m_Wave_Count < m_Active_Wave) return;
            //position using mode

            int i;
            if (m_Display_Mode == 0)//smear thru all
            {
                for (i = 0; i <= m_Wave_Count; i++)
                {
                    // In mode 0, the active wave, unless it is wave 0, is drawn dash-dot and one
                    // size thicker; m_Line is restored afterwards.
                    if (i == m_Active_Wave && m_Active_Wave > 0)
                    {
                        int l = m_Line;
                        m_Line = 2;
                        Draw_Wave(i, m_spot_size + 1);
                        m_Line = l;
                    }
                    else
                        Draw_Wave(i, m_spot_size);
                }
            }
            else if (m_Display_Mode == 1)//draw fade
            {
                // Draws the active wave and up to three after it, capped at the last wave; e.g.
                // with active 5 and waves 0 to 6, waves 5 and 6 are drawn.
                int k = m_Active_Wave + 3;
                if (k > m_Wave_Count)
                    k = m_Wave_Count;

                for (i = m_Active_Wave; i <= k; i++)
                {
                    Draw_Wave(i, m_spot_size);
                }

                if (m_Active_Wave == m_Wave_Count)
                    Set_Display_Mode(0);
            }
            else if (m_Display_Mode == 2)//draw history
            {
                for (i = 0; i <= m_Active_Wave; i++)
                {
                    Draw_Wave(i, m_spot_size);
                }

                if (m_Active_Wave == m_Wave_Count)
                    Set_Display_Mode(0);
            }
            else if (m_Display_Mode == 3 || m_Display_Mode == 4) // sequence
            {
                Draw_Wave(m_Active_Wave, m_spot_size);
            }
            //redraw text each time
            Draw_Text();
        }

        //function for drawing all waves
        private void Draw_Waves()
        {
            // Draws waves in index order, so later waves paint over earlier ones, and then draws
            // the text.
            if (m_Wave_Count < 0) return;
            for(int i = 0; i <= m_Wave_Count; i++)
            {
                Draw_Wave(i, m_spot_size);
            }
            Draw_Text();
        }

        private void Set_Display_Mode(int mode)
        {
            m_Display_Mode = mode;
        }

        public void Set_Style(int style)
        {
            if (style == 0)
            {
                m_Line = 1;
                m_spot_size = 1;
            }
            else if (style == 1)
            {
                m_Line = 1;
                m_spot_size = 2;
            }
            else if (style == 2)
            {
                m_Line = 1;
                m_spot_size = 3;
            }
            else if (style == 3)
            {
                m_Line = 0;
                m_spot_size = 3;
            }
            else if (style == 4)
            {
                m_Line = 2;
                m_spot_size = 0;
            }
        }
        /// <summary>
        /// Ignores an index past the last wave. It returns the last wave index, not the active one.
        /// </summary>
        private int Set_Active_Wave(int wave)
        {
            if (wave <= m_Wave_Count)
                m_Active_Wave = wave;
            return m_Wave_Count;
        }
       
        private int Get_Num_Waves()
        {
            return m_Wave_Count + 1;
        }

        /// <summary>
        /// Steps forward and wraps to 0 after the last wave; with no waves it returns 0.
        /// </summary>
        private int Next_Active_Wave()
        {
            m_Active_Wave++;
            if (m_Active_Wave > m_Wave_Count)
                m_Active_Wave = 0;
            return m_Active_Wave;
        }
      
        /// <summary>
        /// Resets only the count. m_Poly slots are replaced when Gen_Add_Blank_Wave reuses them.
        /// </summary>
        public void Remove_All()
        {
            m_Wave_Count = -1;
        }

        /// <summary>
        /// Drops the last wave and trims each text column to at most the number of remaining waves;
        /// e.g. 3 waves and 3 right lines become 2 of each. Returns the new last index: -1 when the
        /// last wave goes, or 0 if there was none.
        /// </summary>
        public int Remove_Wave()
        {
            
            if (m_Wave_Count == -1) return 0;
            if (m_TRLines >= m_Wave_Count + 1) m_TRLines = m_Wave_Count;
            if (m_TLLines >= m_Wave_Count + 1) m_TLLines = m_Wave_Count;
            m_Wave_Count--;
            if (m_Wave_Count < m_Active_Wave)
                m_Active_Wave = 0;

            return m_Wave_Count;
        }

        //draw one wave using the current line style
        private void Draw_Wave(int wave, int size)
        {
            // Skips disabled waves. Pen color comes from the palette by wave index, not from
            // PolyPoint.color, and a new pen is made each call and disposed at the end.
            if (!m_Poly[wave].enable) return;
            PolyPoint pp;
            Pen p = new Pen(Color.Black);
            pp = m_Poly[wave];
            if (m_Line == 1) //solid line
            {
                p.Color = m_Colors[wave % 8];
                p.Width = size;
                mPolyline(p, pp);
            }
            else if (m_Line == 0) //evenly dashed line
            {
                p.Color = m_Colors[wave % 8];
                p.Width = size;
                p.DashCap = DashCap.Round;
                p.DashPattern = new float[] { 4, 4, 4, 4 };
                mPolyline(p, pp);
            }
            else if (m_Line == 2) //dash dot line
            {
                p.Color = m_Colors[wave % 8];
                p.Width = size;
                p.DashCap = DashCap.Round;
                p.DashPattern = new float[] { 4, 2, 1, 3 };
                mPolyline(p, pp);
            }
            p.Dispose();
        }

        /// <summary>
        /// Moves one existing point. Values above the Y maximum are clamped to it (values below the
        /// minimum are not), then mapped as in Set_Point_Line_Wave.
        /// </summary>
        public void Replace_Point_Wave(int wave, int index, double xval, double yval)
        {
            
            if (yval > m_max_Yscale) yval = m_max_Yscale;
            int x = 0, y = 0;

            //convert user space to screen space y-up
            y = (int)(m_FRect.Height - ((yval - m_min_Yscale) * m_FRect.Height / (m_max_Yscale - m_min_Yscale)));
            m_Poly[wave].pt[index].Y = y + m_FRect.Top;
 
            //convert user space to screen space  x-right
            x = (int)((xval - m_min_Xscale) * m_FRect.Width / (m_max_Xscale - m_min_Xscale));
            m_Poly[wave].pt[index].X = x + m_FRect.Left;
        }
        /// <summary>
        /// Changes only the Y of an existing point, keeping its X, with the same top clamp.
        /// </summary>
        public void Replace_Point_Wave(int wave, int index, double yval)
        {

            if (yval > m_max_Yscale) yval = m_max_Yscale;
            int x = m_Poly[wave].pt[index].Y;

            int y = 0;
            //convert user space to screen space y-up
            y = (int)(m_FRect.Height - ((yval - m_min_Yscale) * m_FRect.Height / (m_max_Yscale - m_min_Yscale)));
            m_Poly[wave].pt[index].Y = y + m_FRect.Top;
        }


        /// <summary>
        /// Points already stored are not remapped when the scale changes; only later conversions
        /// use the new limits.
        /// </summary>
        public void Set_Scale(double minX, double maxX, double minY, double maxY)
        {
            m_min_Xscale = minX; m_max_Xscale = maxX;
            m_min_Yscale = minY; m_max_Yscale = maxY;
        }

        private void Reset_Scale()
        {
            m_max_Yscale = -1e20;
            m_min_Yscale = 1e20;
            m_max_Xscale = -1e20;
            m_min_Xscale = 1e20;
        }

        //return wave number currently added
        public int Gen_Add_Blank_Wave(int points)
        {
            // When every slot is used, no wave is added and the same last index comes back again.
            // A new wave starts as a line (not markers) with its points placed by Clear_Wave.
            if (m_Wave_Count == MAX_WAVES - 1)
                return m_Wave_Count;

            m_Wave_Count++;
            m_Poly[m_Wave_Count] = new PolyPoint();
            m_Poly[m_Wave_Count].count = points;
            m_Poly[m_Wave_Count].pt = new Point[points];
            m_Poly[m_Wave_Count].line = true;
            m_Poly[m_Wave_Count].color = m_Colors[m_Wave_Count % 8];
            m_Poly[m_Wave_Count].enable = true;
            Clear_Wave(m_Wave_Count);
            return m_Wave_Count;
        }

        public void Clear_All_Waves()
        {
            for (int i = 0; i <= m_Wave_Count; i++)
            {
                Clear_Wave(i);
            }
        }

        public void Clear_Wave(int wave)
        {
            double x=0, y=0;
            int xp=0, yp=0;
            double data_x, data_y;

            //init x,y to zeros
            for (int i = 0; i < m_Poly[wave].count; i++)
            {
                //initalize to y=0
                data_y = 0;
                // Point i gets x = i and y = 0 in user units, so a blank wave is a flat line at
                // zero. With X scale 0 to 100 on a 400-wide frame, point 10 sits 40 pixels right
                // of the frame's left.
                data_x = i;
                //adjust for min/max density data
                y = (m_FRect.Height - ((data_y - m_min_Yscale) * m_FRect.Height / (m_max_Yscale - m_min_Yscale)));
                x = ((data_x - m_min_Xscale) * m_FRect.Width / (m_max_Xscale - m_min_Xscale));
                xp = (int)x; //left/right
                yp = (int)y; //up/down
                //save x,y to polyline array for draw
                m_Poly[wave].pt[i].Y = yp + m_FRect.Top;
                m_Poly[wave].pt[i].X = xp + m_FRect.Left;
            }
        }

        public void Enable_Wave(int wave, bool enable)
        {
            m_Poly[wave].enable = enable;
        }
        //draw scope back and waves
        public void Paint()
        {
            // Order matters: clearing erases the previous image, and waves and text are drawn
            // after the grid so they appear on top.
            m_Graphics.Clear(m_Background);
            Draw_Back();
            Draw_Hash();
            Draw_Waves();
        }

        public void Set_Point_Wave(int wave, double size, double x, double y)
        {
            // Builds a diamond marker from five points, the fifth repeating the first so line mode
            // closes it. It is size wide and 2 * size tall in user units; waves with fewer than
            // five points are left unchanged.
            if (m_Poly[wave].count < 5) return;
            //(x-size/2,y)
            Set_Point_Line_Wave(wave, 0, x-size/2, y);
            //(x,y+size)
            Set_Point_Line_Wave(wave, 1, x, y + size);
            //(x+size/2,y)
            Set_Point_Line_Wave(wave, 2, x + size / 2, y);
            //(x,y-size)
            Set_Point_Line_Wave(wave, 3, x, y - size);
            //(x-size/2,y)
            Set_Point_Line_Wave(wave, 4, x - size / 2, y);
        }

        public void Set_Line_Wave(int wave, double x1, double y1,double x2, double y2)
        {
            // Sets the first two points to the segment ends; waves with fewer than two points are
            // left unchanged.
            if (m_Poly[wave].count < 2) return;
            //(x1,y1)
            Set_Point_Line_Wave(wave, 0, x1, y1);
            //(x2,y2)
            Set_Point_Line_Wave(wave, 1, x2, y2);
        }

        public void Set_Point_Line_Wave(int wave,int index,double xval,double yval)
        {
            double a = 0, b = 0;
            int x = 0, y = 0;

            //convert user space to screen space y-up
            b = (m_FRect.Height - ((yval - m_min_Yscale) * m_FRect.Height / (m_max_Yscale - m_min_Yscale)));
 
            //convert user space to screen space  x-right
            a = (xval - m_min_Xscale) * m_FRect.Width / (m_max_Xscale - m_min_Xscale);
            // Screen Y grows downward, so Y is flipped: with a Y scale of 0 to 10 and a 200-high
            // frame, 2.5 gives 200 - 50 = 150 before Top is added. The int casts truncate toward
            // zero, and values outside the scale are not clamped.
            x = (int)a;
            y = (int)b;
            m_Poly[wave].pt[index].Y = y + m_FRect.Top;
            m_Poly[wave].pt[index].X = x + m_FRect.Left;
        }
        #endregion
    } //cDraw_Scope class

} //namespace
