/*
 * Runs demos over a gang of eight sensor channels reached through mTSL2771_Sensor. The Init_*
 * methods power and configure the gang through Init_Gang. The Do_* methods read the gang once per
 * call, or fall back to Poll_Device when Gang_Enable is off. Proximity words are reduced to a
 * level by dividing by 256, and Find_Gang_Pushed picks the single channel at level 3; the switch
 * methods turn that into switch colours and LED writes through Set_Switch_Color. The track demo
 * turns five ALS channels into lux, then into azimuth and elevation drawn on a compass, while the
 * gesture demo feeds three scaled channels to cGesture3. Form fields such as m_Optical_Switch_*,
 * OSB, Gmap4, Gmask3 and the m_offset_* values carry state between calls, so the matching Init or
 * Set method must run before each Do method.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using lanvoVel;
using lanvoVel.APIStructures;


namespace DigitalLightSensor
{
	public partial class cTSL2771_FORM : System.Windows.Forms.Form, IChildClosing
	{
        private void bInit_OpSw_All_Click(object sender, System.EventArgs e)
        {
            Init_OpticalSw_Gang_All();
        }

        /// <summary>
        /// Resets the selection state that Do_OpticalSwitch_Alg2 relies on, runs the common gang
        /// setup, then cycles every switch LED. Unlike the gesture and track setups, it leaves
        /// Gang_Mask as it was.
        /// </summary>
        private void Init_OpticalSw_Gang_All()
        {
            cbGangEnable.Checked = true;
            mTSL2771_Sensor.Gang_Enable = true;
            m_Optical_Switch_Selected = false;
            m_Optical_Switch_Pushes = 0;
            m_Optical_Switch_Active = 0;

            Init_Gang();

            // LEDs 0 to 7 are all driven false before any is driven true, so every LED ends on
            // whatever its earlier state.
            mTSL2771_Sensor.Init_OpticalSwitch_White_LED();
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(0, false);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(1, false);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(2, false);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(3, false);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(4, false);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(5, false);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(6, false);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(7, false);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(0, true);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(1, true);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(2, true);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(3, true);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(4, true);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(5, true);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(6, true);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(7, true);
            byte[] reg = new byte[65];
            for (byte i = 0; i < 32; i++)
                reg[i] = mTSL2771_Sensor.Read_OpticalSwitch_White_LED(i);

            Update_Functional();

        }

        private void bInit_Gesture_All_Click(object sender, System.EventArgs e)
        {
            Init_Gesture_Gang_All();
        }

        /// <summary>
        /// Gesture setup: enables all eight gangs through Gang_Mask 0xff, runs Init_Gang, then
        /// raises the pulse count.
        /// </summary>
        private void Init_Gesture_Gang_All()
        {
            cbGangEnable.Checked = true;
            mTSL2771_Sensor.Gang_Enable = true;
            mTSL2771_Sensor.Gang_Mask = 0xff;

            Init_Gang();
            // Must follow Init_Gang, which writes a pulse count of 0x04; this call replaces it
            // with 0x20.
            mTSL2771_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 0x20);

            // Init_Gesture runs last, so the display, the processor, and the map and mask it sets
            // exist before Do_Gesture_Ges3 needs them.
            tabInputs.SelectedTab = tabInputFunctional;
            Update_Functional();

            Init_Gesture();
        }

        /// <summary>
        /// Shared setup for every gang demo. It pulses bit 1, sets 2700 us prox and ALS times, sets
        /// pulses, drive and diode, picks the prox gain by device flag, writes enable 0x07 and
        /// selects gang 0. Callers that need other values must set them after this returns, as the
        /// gesture and track setups do.
        /// </summary>
        private void Init_Gang()
        {
            // turn gang board on
            mTSL2771_Sensor.Set_Bit1_Level(true);
            // Bit 1 is held high for 100 ms and then dropped; the sleep blocks the calling thread.
            Thread.Sleep(100);
            mTSL2771_Sensor.Set_Bit1_Level(false);

            // set timing
            mTSL2771_Sensor.APP_Dev_Set_Prox_Time_us(ref Chip, 2700);
            mTSL2771_Sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 2700);
            mTSL2771_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 0x04);	// 4 for ages
            mTSL2771_Sensor.HAL_Dev_Set_Prox_Drive_mA(ref Chip.mDevice, 100);
            mTSL2771_Sensor.Set_Prox_Diode_Type(ref Chip, "IR");
            // A device flagged TSL2772 gets prox gain 4, and any other device gets 1.
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772)
                mTSL2771_Sensor.HAL_Dev_Set_Prox_xGain(ref Chip.mDevice, 4);
            else
                mTSL2771_Sensor.HAL_Dev_Set_Prox_xGain(ref Chip.mDevice, 1);

            // enable
            mTSL2771_Sensor.HAL_Dev_Set_Enable(ref Chip.mDevice, 0x07);

            // set up select mux
            Select_Gang(0);
            Update_Functional();
        }

        /// <summary>
        /// Clears Gang_Enable so the Do_* methods fall back to Poll_Device, then rewrites the same
        /// enable value that Init_Gang uses.
        /// </summary>
        private void bDisable_OpSw_All_Click(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Gang_Enable = false;
            mTSL2771_Sensor.HAL_Dev_Set_Enable(ref Chip.mDevice, 0x07);
        }

        /// <summary>
        /// One track poll: a single device through Poll_Device when ganging is off, otherwise lux
        /// from the gang.
        /// </summary>
        private void Do_Track5()
        {
            if (!mTSL2771_Sensor.Gang_Enable)
            {
                mTSL2771_Sensor.Poll_Device(ref Chip);
            }
            else
            {
                Do_Track5_Poll_All();
            }
        }

        /// <summary>
        /// The lux array is local, so results reach only the text boxes and canvas that
        /// Read_Gang_Lux updates.
        /// </summary>
        private void Do_Track5_Poll_All()
        {
            double[] lux = new double[8];
            Read_Gang_Lux(lux, 0xff);
        }

        /// <summary>
        /// Track setup. The ALS gain of 1 and the 200000 us integration set here are the values
        /// Read_Gang_Lux passes to API_APP_Get_mLUX, so changing one side needs the other changed
        /// too.
        /// </summary>
        private void Init_Track5_Gang_All()
        {
            cbGangEnable.Checked = true;
            mTSL2771_Sensor.Gang_Enable = true;
            mTSL2771_Sensor.Gang_Mask = 0xff;

            Init_Gang();
            mTSL2771_Sensor.API_APP_Set_LUX_Coef(ref Chip, 53, 2000, 600, 1000);

            // no prox
            mTSL2771_Sensor.HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 1);
            mTSL2771_Sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 200000);

            tabInputs.SelectedTab = tabInputFunctional;

        }

        /// <summary>
        /// Applies the track demo's lux coefficients and ALS settings without touching gang power,
        /// enable or mask.
        /// </summary>
        private void Init_Track5_Canvas()
        {
            mTSL2771_Sensor.API_APP_Set_LUX_Coef(ref Chip, 53, 2000, 600, 1000);

            // no prox
            mTSL2771_Sensor.HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 1);
            mTSL2771_Sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 200000);

            tabInputs.SelectedTab = tabInputFunctional;

        }

        /// <summary>
        /// Reads clear and full words from registers 0x14 and 0x16 for the gangs in mask, converts
        /// gangs 1 to 5 into lux slots 0 to 4, then updates the text and direction display. Gangs
        /// 0, 6 and 7 are not converted, lux slots 5 to 7 keep what the caller put there, and lux
        /// needs at least five entries.
        /// </summary>
        private void Read_Gang_Lux(double[] lux, byte mask)
        {
            UInt16[] clear = new UInt16[8];
            UInt16[] full = new UInt16[8];

            mTSL2771_Sensor.GangReadI2C_Word_Mask(0x14, clear, mask);
            mTSL2771_Sensor.GangReadI2C_Word_Mask(0x16, full, mask);
            
            // Index shift: gang i fills lux[i - 1], so gang 3 feeds lux[2]. Gain 1 and time 200000
            // must match the ALS settings in Init_Track5_Gang_All.
            for (int i = 1; i < 6; i++)
            {
                lux[i - 1] = mTSL2771_Sensor.API_APP_Get_mLUX(ref Chip, clear[i], full[i], 1, 200000);
            }
            
            Update_Lux_Text(lux);
            Update_Asmuth(lux);
        }

        private void Update_Lux_Text(double[] lux)
        {
            // Dividing by 1 leaves the value unchanged; F0 rounds to a whole number, so 1234.6
            // shows as 1235.
            nLux0.Text = (lux[0]/1).ToString("F0");
            nLux1.Text = (lux[1]/1).ToString("F0");
            nLux2.Text = (lux[2]/1).ToString("F0");
            nLux3.Text = (lux[3]/1).ToString("F0");
            nLux4.Text = (lux[4]/1).ToString("F0");
        }

        /// <summary>
        /// Treats lux[2] - lux[0] and lux[4] - lux[1] as a horizontal vector and lux[3] as its
        /// vertical part, then shows azimuth and elevation in degrees and the combined magnitude.
        /// </summary>
        private void Update_Asmuth( double[] lux)
        {
            // avg is the square root of the sum of squares of the five readings, so five readings
            // of 100 give sqrt(50000), about 224.
            double avg = Math.Sqrt(Math.Pow(lux[0], 2) + Math.Pow(lux[1], 2) + Math.Pow(lux[2], 2) + Math.Pow(lux[3], 2) + Math.Pow(lux[4], 2));
            double x = lux[2] - lux[0];
            double y = lux[4] - lux[1];
            double z = lux[3];
            double ln = Math.Sqrt(x * x + y * y + z * z);
            // theta is the angle from vertical in radians. With x, y and z all zero, z / ln is
            // NaN, and so are both angles.
            double theta = Math.Acos(z / ln);
            double phi = Math.Atan2(-y, x);
            // 57.3 approximates degrees per radian, and elevation is 90 minus the angle from
            // vertical. Example: lux of 100, 100, 300, 200, 100 gives x = 200, y = 0, z = 200, so
            // elevation 45 and azimuth 0.
            theta = 90 - 57.3 * theta;
            phi = 57.3 * phi;
            // After scaling, Atan2 gives about -180 to 180 degrees; adding 360 to negatives maps
            // phi into 0 to 360, so -90 becomes 270.
            if (phi < 0)
                phi += 360;
            nAzimuth.Text = phi.ToString("F0");
            nElevation.Text = theta.ToString("F0");
            nAvgLux.Text = avg.ToString("F0");

            Update_Track_Canvas(phi, theta);
        }

        /// <summary>
        /// Redraws the compass into a fresh bitmap on every call: N, S, E and W labels at the
        /// edges, crosshair axes, and a thick line from the centre. The line's direction is the
        /// azimuth and its length shrinks with elevation.
        /// </summary>
        private void Update_Track_Canvas(double azimuth, double elevation)
        {
            // The previous bitmap is kept so it is disposed only after the picture box holds the
            // new one, and the control never shows a disposed image.
            Bitmap oldBitmap = CanvasBitmap;
            CanvasBitmap = new Bitmap(pbTrack_Canvas.Width, pbTrack_Canvas.Height);
            Graphics g = Graphics.FromImage(CanvasBitmap);

            Pen myPen = new Pen(Color.Black);
            myPen.Width = 1;

            SolidBrush drawBrush = new SolidBrush(Color.Black);
            Font drawFont = new Font("Arial", 16);
            g.DrawString("N", drawFont, drawBrush, (pbTrack_Canvas.Width - drawFont.Height) / 2, 0);
            g.DrawString("S", drawFont, drawBrush, (pbTrack_Canvas.Width - drawFont.Height) / 2, pbTrack_Canvas.Height - drawFont.Height);
            g.DrawString("E", drawFont, drawBrush, 0, (pbTrack_Canvas.Height - drawFont.Height) / 2);
            g.DrawString("W", drawFont, drawBrush, pbTrack_Canvas.Width - drawFont.Height, (pbTrack_Canvas.Height - drawFont.Height) / 2);

            double x = pbTrack_Canvas.Width / 2;
            double y = pbTrack_Canvas.Height / 2;
            // The radius stops one font height short of the vertical half-size, so the line clears
            // the N and S labels.
            double radius = y - drawFont.Height;
            // Projected length is radius * cos(elevation): 0 degrees reaches the full radius, and
            // 90 degrees gives zero length.
            double radius2 = radius * Math.Cos(elevation / 57.3);
            // Azimuth 0 points straight up and 90 points right, because x grows with sin and y
            // shrinks with cos. For example, radius2 = 100 at azimuth 90 gives xx = x + 100 and yy
            // = y.
            double xx = x + radius2 * Math.Sin(azimuth / 57.3);
            double yy = y - radius2 * Math.Cos(azimuth / 57.3);

            g.DrawLine(myPen, (float)(x - radius), (float)y, (float)(x + radius), (float)y);
            g.DrawLine(myPen, (float)x, (float)(y - radius), (float)x, (float)(y + radius));
            myPen.Width = 4;
            g.DrawLine(myPen, (float)x, (float)y, (float)xx, (float)yy);

            pbTrack_Canvas.Image = CanvasBitmap;
            g.Dispose();
            myPen.Dispose();
            drawBrush.Dispose();
            drawFont.Dispose();
            // Skipped when CanvasBitmap was still null before this call.
            if (oldBitmap != null)
                oldBitmap.Dispose();

        }



        /// <summary>
        /// Creates the gesture display and processor, then sets the channel map and Gmask3. With
        /// both demo flags set, Set_Gmap4s runs second and its map wins; with neither set, Gmap4
        /// and Gmask3 keep their earlier values.
        /// </summary>
        private void Init_Gesture()
        {
            mGesture3_Display = new cGestureDisplay(pbGesture_Canvas);
            mGesture3_Display.InitMonitors();
            mGesture3_Process = new cGesture3();
            if(mDemo_Flags.Gesture4_Enabled)
                Set_Gmap4();
            if(mDemo_Flags.Gesture3_Enabled)
                Set_Gmap4s();

        }

        private void Do_Gesture()
        {
            if (!mTSL2771_Sensor.Gang_Enable)
            {
                mTSL2771_Sensor.Poll_Device(ref Chip);
            }
            else
            {
                Do_Gesture_Ges3();
            }
        }

        /// <summary>
        /// One gesture step: read the Gmask3 gangs, scale three of them, show them, run the
        /// processor, then log and display its events. m_Gesture3_Events must be assigned before
        /// Event_Text runs, because Event_Text reads it.
        /// </summary>
        private void Do_Gesture_Ges3()
        {
            UInt16[] prox = new UInt16[8];


            Read_Gang_Prox(prox, Gmask3);
            // Scale 128 maps a 16-bit reading of 0 to 65535 onto 0 to 511, so 40000 becomes 312.
            // The gesture track bars must accept that range, or setting Value throws.
            sGesData g = Map_Scale_Gesture3(128, prox);
            Update_Gesture(g);
            m_Gesture3_Events = mGesture3_Process.Do_Gesture3(g);
            Event_Text();
            mGesture3_Display.Check_Gesture(m_Gesture3_Events);
        }

            
        /// <summary>
        /// Besides clearing the log, each click flips b_g, which switches Event_Text between
        /// logging button events and logging gesture events.
        /// </summary>
        private void bClearText_Click(object sender, System.EventArgs e)
        {
            nGesText.Text = "";
            b_g = !b_g;
        }

        /// <summary>
        /// In button mode, three button records are appended on every call, and each adds text only
        /// when it is pushed, held or released. In gesture mode, text is added only when New_Event
        /// is set.
        /// </summary>
        private void Event_Text()
        {
            if (b_g)
            {
                nGesText.Text = nGesText.Text + Button_Event_Text(mGesture3_Process.b[0]);
                nGesText.Text = nGesText.Text + Button_Event_Text(mGesture3_Process.b[1]);
                nGesText.Text = nGesText.Text + Button_Event_Text(mGesture3_Process.b[2]);
            }
            else
                if (m_Gesture3_Events.New_Event)
                    nGesText.Text = nGesText.Text + Gesture_Event_Text();
        }

        /// <summary>
        /// Reports only the first event found in this fixed order, so simultaneous events collapse
        /// to one line. With no event set, it returns an empty string and no line break.
        /// </summary>
        private string Gesture_Event_Text()
        {
            string s = "";
            if (m_Gesture3_Events.Button_Bottom_Held_Event)
                s += "B2Held";
            else if (m_Gesture3_Events.Button_Right_Held_Event)
                s += "R2Held";
            else if (m_Gesture3_Events.Button_Three_Down_Event)
                s += "3Down";
            else if (m_Gesture3_Events.Gesture_Bottom_LR_Event)
                s += "LR Event";
            else if (m_Gesture3_Events.Gesture_Bottom_RL_Event)
                s += "RL Event";
            else if (m_Gesture3_Events.Gesture_Right_TB_Event)
                s += "TB Event";
            else if (m_Gesture3_Events.Gesture_Right_BT_Event)
                s += "BT Event";
            else
                return s;
            s += "\r\n";
            return s;
        }

        /// <summary>
        /// Returns the button name followed by its state, checked as pushed, then held, then
        /// released. A button in none of these states yields an empty string, not its bare name.
        /// </summary>
        private string Button_Event_Text(sButtonEvent b)
        {
            string s = b.button.ToString();
            if (b.button_pushed)
                s += "Pushed";
            else if (b.button_held)
                s += "Held";
            else if (b.button_released)
                s += "Released";
            else
                return "";
            s += "\r\n";
            return s;
        }

        /// <summary>
        /// Uses integer division by scale. lt is fixed at 0, so only rb, rt and lb carry data,
        /// taken from the gangs Gmap4 names.
        /// </summary>
        private sGesData Map_Scale_Gesture3(int scale, UInt16[] prox)
        {
            sGesData g;
            g.lt = 0;
            g.rb = prox[Gmap4.rb] / scale;
            g.rt = prox[Gmap4.rt] / scale;
            g.lb = prox[Gmap4.lb] / scale;
            return g;
        }


        private void Update_Gesture(sGesData g)
        {
            GtrackBar1.Value = g.rt;
            GtrackBar6.Value = g.lb;
            GtrackBar7.Value = g.rb;
            nGProx1.Text = g.rt.ToString();
            nGProx6.Text = g.lb.ToString();
            nGProx7.Text = g.rb.ToString();
        } 

        /// <summary>
        /// Maps rt, rb, lt and lb to gangs 6, 5, 7 and 0; Get_Mask then gives Gmask3 = 0x40 + 0x01
        /// + 0x20 = 0x61.
        /// </summary>
        private void Set_Gmap4()
		{
			Gmap4.rt = 6;
			Gmap4.rb = 5;
			Gmap4.lt = 7;
			Gmap4.lb = 0;
			Get_Mask();
		}

		/// <summary>
		/// Maps rt, rb, lt and lb to gangs 7, 6, 0 and 1; Gmask3 becomes 0x80 + 0x40 + 0x02 = 0xC2.
		/// </summary>
		private void Set_Gmap4s()
		{
			Gmap4.rt = 7;
			Gmap4.rb = 6;
			Gmap4.lt = 0;
			Gmap4.lb = 1;
			Get_Mask();
		}

		/// <summary>
		/// Gmask3 holds one bit for each gang that Map_Scale_Gesture3 reads, and Do_Gesture_Ges3
		/// reads the gang with it. The three mapped gangs must differ, or adding the same bit twice
		/// carries into another bit.
		/// </summary>
		private void Get_Mask()
		{
			byte gmask = 0;
			gmask += (byte)(1 << Gmap4.rt);	// bit6
			gmask += (byte)(1 << Gmap4.lb);	// bit0
			gmask += (byte)(1 << Gmap4.rb);	// bit5
			Gmask3 = gmask;
			gmask = 0xff;
			gmask += (byte)(1 << Gmap4.lt);	// bit7
			Gmask4 = gmask;
		}


		/// <summary>
		/// Dispatches on the algorithm combo: 0 slider colours, 1 timed push and hold, 2
		/// three-switch check plus slider, 3 selection counter. Any other index, including -1 with
		/// nothing selected, does nothing.
		/// </summary>
		private void Do_OpticalSwitch8()
		{
			if (!mTSL2771_Sensor.Gang_Enable)
			{
                mTSL2771_Sensor.Poll_Device(ref Chip);
			}
			else
			{
                int alg = cbOpticalSwitchAlgorithm.SelectedIndex;
                if (alg == 0)
                    Do_OpticalSlider();
                if (alg == 1)
                    Do_OpticalSwitch1();
                if (alg == 2)
                    Do_OpticalSwitchSlider();
                if (alg == 3)
                    Do_OpticalSwitch_Alg2();
            }
		}

        /// <summary>
        /// State machine over m_Optical_Switch_Selected, _Pushes and _Active. When unselected, a
        /// single gang at level 3 becomes active and gray, with pushes set to 1. When selected, all
        /// gangs back at level 0 resets and whitens everything. The same gang still alone at level
        /// 3 adds a push and turns red once pushes exceeds 10, ten polls after selection. Any other
        /// result, including no single pushed gang, resets.
        /// </summary>
        private void Do_OpticalSwitch_Alg2()
        {
            //  Check for first selection
            //      All gangs are off
            //      One gang turns on
            //      Clear any counters
            //  After 10 polls, see if the gang changes again (signals a grab)
            //      If the gang is still on, make it red
            
            ushort[] prox = new ushort[8];
            Read_Gang_Prox(prox, 0xff);
            Update_TrackBar(prox);
            Update_Prox4(prox);
            int calc = prox[m_Optical_Switch_Active] / 256;
            if (m_Optical_Switch_Selected)
            {
                if (Check_All_Gang_State(0, prox))
                {
                    m_Optical_Switch_Selected = false;
                    m_Optical_Switch_Pushes = 0;
                    Set_All_Switch_Color_White();
                }
                else if (m_Optical_Switch_Pushes > 0)
                {
                    int gang = Find_Gang_Pushed(prox);
                    if (gang == m_Optical_Switch_Active)
                    {
                        m_Optical_Switch_Pushes++;
                        if (m_Optical_Switch_Pushes > 10)
                        {
                            Set_Switch_Color(m_Optical_Switch_Active, Color.Red);
                        }
                    }
                    else
                    {
                        m_Optical_Switch_Selected = false;
                        m_Optical_Switch_Pushes = 0;
                        Set_All_Switch_Color_White();
                    }
                }
            }
            else
            {
                int gang = Find_Gang_Pushed(prox);
                if (gang >= 0)
                {
                    m_Optical_Switch_Selected = true;
                    m_Optical_Switch_Pushes = 1;
                    m_Optical_Switch_Active = gang;
                    Set_Switch_Color(m_Optical_Switch_Active, Color.Gray);
                }
            }
        }

        /// <summary>
        /// Push and hold cycle kept in OSB, timed in DateTime ticks (100 ns each) against delay. A
        /// new or changed gang whitens the old switch and restarts the push timer. After delay in
        /// the push phase, the switch turns red; after a further delay in the held phase, it turns
        /// white and the push timer restarts. A covered switch therefore alternates red and white
        /// every delay.
        /// </summary>
        private void Do_OpticalSwitch1()
        {
            ushort[] prox = new ushort[8];
            Read_Gang_Prox(prox, 0xff);
            int gang = Find_Gang_Pushed(prox);
            // No single pushed gang: whiten the last active switch and clear both timers, where -1
            // means the timer is not running.
            if (gang < 0)
            {
                //  All(should) be off
                Set_Switch_Color(OSB.active_switch, Color.White);
                OSB.push_started = false;
                OSB.push_start_time = -1;
                OSB.held_start_time = -1;
            }
            else if (!OSB.push_started)
            {
                Set_Switch_Color(OSB.active_switch, Color.White);
                OSB.push_started = true;
                OSB.active_switch = gang;
                OSB.push_start_time = DateTime.Now.Ticks;
                OSB.held_start_time = -1;
            }
            else if (gang != OSB.active_switch)
            {
                Set_Switch_Color(OSB.active_switch, Color.White);
                OSB.active_switch = gang;
                OSB.push_start_time = DateTime.Now.Ticks;
                OSB.held_start_time = -1;
            }
            else if (OSB.push_start_time > 0)
                if (DateTime.Now.Ticks - OSB.push_start_time > delay)
                {
                    //  Enough time passed, change to held
                    OSB.held_start_time = DateTime.Now.Ticks;
                    OSB.push_start_time = -1;
                    Set_Switch_Color(OSB.active_switch, Color.Red);
                    // Update forces an immediate repaint, so the colour shows before the next
                    // poll.
                    this.Update();
                }
                else { }
            else if (OSB.held_start_time > 0)
                if (DateTime.Now.Ticks - OSB.held_start_time > delay)
                {
                    //  Enough time passed, switch to waiting for the *last* switch
                    OSB.push_start_time = DateTime.Now.Ticks;
                    OSB.held_start_time = -1;
                    Set_Switch_Color(OSB.active_switch, Color.White);
                    this.Update();
                }
                else { }
            else { }
        }


        /// <summary>
        /// Debounced single push: a gang must be the only one at level 3 on two reads 500 ms apart,
        /// then it shows red for 500 ms and returns to white. timer1 is off for the whole call and
        /// is re-enabled on each of the three exit paths, which any new return must also do. The
        /// sleeps block the calling thread for up to one second.
        /// </summary>
        private void Do_OpticalSwitch()
        {
            timer1.Enabled = false;
            ushort[] prox = new ushort[8];
            Read_Gang_Prox(prox, 0xff);
            int calc = prox[m_Optical_Switch_Active] / 256;
            int x;
            int y = 0;
            x = Find_Gang_Pushed(prox);
            if (x < 0)	// off
            {
                timer1.Enabled = true;
                return;
            }

            Thread.Sleep(500);
            Read_Gang_Prox(prox, 0xff);
            y = Find_Gang_Pushed(prox);
            if (y != x)	// off
            {
                timer1.Enabled = true;
                return;
            }

            Set_Switch_Color(y, Color.Red);
            this.Update();
            Thread.Sleep(500);
            Set_Switch_Color(x, Color.White);


            timer1.Enabled = true;
        }

        /// <summary>
        /// Same debounce as Do_OpticalSwitch, but Find_Gang_Pushed3 looks only at gangs 0 to 2.
        /// </summary>
        private void Do_OpticalSwitch3()
        {
            timer1.Enabled = false;
            ushort[] prox = new ushort[8];
            Read_Gang_Prox(prox, 0xff);
            int calc = prox[m_Optical_Switch_Active] / 256;
            int x;
            int y = 0;
            x = Find_Gang_Pushed3(prox);
            if (x < 0)	// off
            {
                timer1.Enabled = true;
                return;
            }

            Thread.Sleep(500);
            Read_Gang_Prox(prox, 0xff);
            y = Find_Gang_Pushed3(prox);
            if (y != x)	// off
            {
                timer1.Enabled = true;
                return;
            }

            Set_Switch_Color(y, Color.Red);
            this.Update();
            Thread.Sleep(500);
            Set_Switch_Color(x, Color.White);


            timer1.Enabled = true;
        }

        /// <summary>
        /// Colours every switch by its own level, so several can light at once.
        /// </summary>
        private void Do_OpticalSlider()
        {
            ushort[] prox = new ushort[8];
            Read_Gang_Prox(prox, 0xff);
            Update_TrackBar(prox);
            Update_Prox4(prox);
            for (int i = 0; i < 8; i++)
            {
                Set_Switch_Color(i, prox[i] / 256);
            }
        }

        /// <summary>
        /// Runs the debounced check on gangs 0 to 2 first, which can block for up to a second, then
        /// re-reads and colours gangs 2 to 5 as a slider. Gang 2 is handled by both.
        /// </summary>
        private void Do_OpticalSwitchSlider()
        {
            Do_OpticalSwitch3();

            ushort[] prox = new ushort[8];
            Read_Gang_Prox(prox, 0xff);
            Update_TrackBar(prox);
            Update_Prox4(prox);
            Set_Switch_Color(2, prox[2] / 256);
            Set_Switch_Color(3, prox[3] / 256);
            Set_Switch_Color(4, prox[4] / 256);
            Set_Switch_Color(5, prox[5] / 256);
        }

        
        /// <summary>
        /// Maps level to colour: exactly 3 is red, 1, 2 and anything above 3 are gray, and 0 is
        /// white. A reading of 0x0280 gives level 2, so gray.
        /// </summary>
        private void Set_Switch_Color(int position, int prox)
        {
            if (prox == 3)
                Set_Switch_Color(position, Color.Red);
            else if (prox > 0)
                Set_Switch_Color(position, Color.Gray);
            else
                Set_Switch_Color(position, Color.White);
        }

        /// <summary>
        /// Tallies a level into position[0..3] and returns true only for level 3. Levels above 3
        /// are counted nowhere, and position needs at least four entries.
        /// </summary>
        private bool Check_Position(int Prox, int[] position)
        {
            if (Prox == 3)
            {
                position[3]++;
                return true;	// We have one possible
            }
            else
            {
                if (Prox == 2)
                    position[2]++;
                if (Prox == 1)
                    position[1]++;
                if (Prox == 0)
                    position[0]++;
                return false;
            }
        }

        // This does not allow partial hides
        private int Find_Gang_Pushed3(UInt16[] prox)
        {
            // g keeps the last gang found at level 3. The result is used only when exactly one of
            // gangs 0 to 2 is at level 3 and none is at level 2.
            int g = 0;
            int[] state = new int[4];
            if (Check_Position(prox[0]/256, state))
                g = 0;
            if (Check_Position(prox[1]/256, state))
                g = 1;
            if (Check_Position(prox[2]/256, state))
                g = 2;
            if ((state[3] == 1) & (state[2] == 0))
                return g;
            else
                return -1;

        }

        // This does not allow partial hides
        private int Find_Gang_Pushed(UInt16[] prox)
        {
            // Returns the gang only when exactly one of the eight is at level 3 and none is at
            // level 2; levels 0, 1 and above 3 do not block. Levels 0,0,3,1,0,0,0,0 give 2, while
            // 0,3,2,0,0,0,0,0 or two gangs at level 3 give -1.
            int g = 0;
            int[] state = new int[4];
            for (int i = 0; i < 8; i++)
                if (Check_Position(prox[i]/256, state))
                    g = i;
            if ((state[3] == 1) & (state[2] == 0))
                return g;
            else
                return -1;

        }

        /// <summary>
        /// True only when all eight levels equal state; Do_OpticalSwitch_Alg2 passes 0 to detect
        /// every switch released.
        /// </summary>
        private bool Check_All_Gang_State(UInt16 state, UInt16[] prox)
        {
            for (int i = 0; i < 8; i++)
            {
                if (prox[i]/256 != state)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Reads one word per gang from register 0x18 for the gangs in mask and shows them at once.
        /// Every caller's prox array must therefore hold at least eight entries.
        /// </summary>
        private void Read_Gang_Prox(UInt16[] prox, byte mask)
        {
            mTSL2771_Sensor.GangReadI2C_Word_Mask(0x18, prox, mask);
            Update_TrackBar(prox);
            Update_Prox4(prox);
        }

        /// <summary>
        /// TrackBar.Value throws when set outside the bar's Minimum and Maximum, so each bar's
        /// range must cover raw readings up to 65535.
        /// </summary>
        private void Update_TrackBar(UInt16[] prox)
        {
            ProxTrackBar0.Value = prox[0];
            ProxTrackBar1.Value = prox[1];
            ProxTrackBar2.Value = prox[2];
            ProxTrackBar3.Value = prox[3];
            ProxTrackBar4.Value = prox[4];
            ProxTrackBar5.Value = prox[5];
            ProxTrackBar6.Value = prox[6];
            ProxTrackBar7.Value = prox[7];
        }

        /// <summary>
        /// Shows each reading's level, its high byte, so 0x0312 shows 3.
        /// </summary>
        private void Update_Prox4(UInt16[] prox)
        {
            nProx0.Text = (prox[0] / 256).ToString();
            nProx1.Text = (prox[1] / 256).ToString();
            nProx2.Text = (prox[2] / 256).ToString();
            nProx3.Text = (prox[3] / 256).ToString();
            nProx4.Text = (prox[4] / 256).ToString();
            nProx5.Text = (prox[5] / 256).ToString();
            nProx6.Text = (prox[6] / 256).ToString();
            nProx7.Text = (prox[7] / 256).ToString();
        }

		/// <summary>
		/// Sets the on-screen switch colour, then turns one LED on only for red. The LED index is
		/// one past the switch and wraps 7 to 0, so switch 2 drives LED 3 and switch 7 drives LED
		/// 0. An s outside 0 to 7 changes no control but still reaches the LED call as s + 1.
		/// </summary>
		private void Set_Switch_Color(int s, Color c)
		{
			switch (s)
			{
				case 0:
					Switch0.BackColor = c;
					break;
				case 1:
					Switch1.BackColor = c;
					break;
				case 2:
					Switch2.BackColor = c;
					break;
				case 3:
					Switch3.BackColor = c;
					break;
				case 4:
					Switch4.BackColor = c;
					break;
				case 5:
					Switch5.BackColor = c;
					break;
				case 6:
					Switch6.BackColor = c;
					break;
				case 7:
					Switch7.BackColor = c;
					break;
			}
			bool red = false;
			if (c == Color.Red)
				red = true;
			if (s == 7)
				s = 0;
			else
				s++;
			mTSL2771_Sensor.Set_OpticalSwitch_White_LED(s, red);
		}

        /// <summary>
        /// Whitens all eight controls and turns off LEDs 0 to 7. These are the same eight indices
        /// Set_Switch_Color's one-step offset covers, so every switch LED ends off.
        /// </summary>
        private void Set_All_Switch_Color_White()
        {
            Switch0.BackColor = Color.White;
            Switch1.BackColor = Color.White;
            Switch2.BackColor = Color.White;
            Switch3.BackColor = Color.White;
            Switch4.BackColor = Color.White;
            Switch5.BackColor = Color.White;
            Switch6.BackColor = Color.White;
            Switch7.BackColor = Color.White;
            for(int i = 0; i < 8; i++)
                mTSL2771_Sensor.Set_OpticalSwitch_White_LED(i, false);

        }

        private void nTestText_TextChanged(object sender, System.EventArgs e)
        {
            nLATestText.Text = nProxTestText.Text;
        }

        private void cb_OpSw_Add29_CheckedChanged(object sender, System.EventArgs e)
        {
            OpSw_Add29_Check();
        }

        /// <summary>
        /// Selects device address 0x29 when checked, otherwise 0x39. Gesture_Add29_Check writes the
        /// same Address, so whichever checkbox changed last decides.
        /// </summary>
        private void OpSw_Add29_Check()
        {
            if (cb_OpSw_Add29.Checked)
                mTSL2771_Sensor.MB2_API.Active_Device.Address = 0x29;
            else
                mTSL2771_Sensor.MB2_API.Active_Device.Address = 0x39;
        }

        private void cb_Gesture_Add29_CheckedChanged(object sender, System.EventArgs e)
        {
            Gesture_Add29_Check();
        }

        private void Gesture_Add29_Check()
        {
            if (cb_Gesture_Add29.Checked)
                mTSL2771_Sensor.MB2_API.Active_Device.Address = 0x29;
            else
                mTSL2771_Sensor.MB2_API.Active_Device.Address = 0x39;
        }


        /// <summary>
        /// SelectedIndex goes straight to the sensor, including -1 when the selection is cleared.
        /// </summary>
        private void cbGangSelect_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int gang = cbGangSelect.SelectedIndex;
            mTSL2771_Sensor.Select_Gang(gang);
        }

        private void cbGangEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Gang_Enable = cbGangEnable.Checked;
        }

        /// <summary>
        /// Shows the mux byte in lowercase hex with no prefix or padding, so 10 shows as a.
        /// </summary>
        private void bGesture_ReadMux_Click(object sender, System.EventArgs e)
        {
            byte mux_data = mTSL2771_Sensor.Read_Gang();
            tMux_Data.Text = mux_data.ToString("x");
        }

        /// <summary>
        /// Port is SelectedIndex + 1, so the first entry is port 1 and no selection gives 0.
        /// </summary>
        private void cbCaliperPortSelect_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int port = cbCaliperPortSelect.SelectedIndex + 1;
            StartCaliper((byte)port);
        }

        private void bStartCaliper_Click(object sender, System.EventArgs e)
        {
            int port = cbCaliperPortSelect.SelectedIndex + 1;
            StartCaliper((byte)port);
        }

        /// <summary>
        /// Configures the port with Set_Caliper_HID before starting it, then marks m_Caliper_On.
        /// </summary>
        private void StartCaliper(byte port)
        {
            byte[] reg = new byte[65];
            mTSL2771_Sensor.MB2_API.Set_Caliper_HID(port);
            mTSL2771_Sensor.MB2_API.Start_Caliper_HID(port);
            m_Caliper_On = true;
        }

        /// <summary>
        /// Port 0, from no selection, is raised to 1 before the stop; afterwards the status text
        /// reads Stopped.
        /// </summary>
        private void bStopCaliper_Click(object sender, System.EventArgs e)
        {
            byte port = (byte)(cbCaliperPortSelect.SelectedIndex + 1);
            if (port == 0)
                port = 1;
            byte[] reg = new byte[65];
            mTSL2771_Sensor.MB2_API.Stop_Caliper_HID(port);
            m_Caliper_On = false;
            nCaliper.Text = "Stopped";
        }

        /// <summary>
        /// Toggles timer1; the debounced switch methods also turn it off and on while they run.
        /// </summary>
        private void bPause_Click(object sender, System.EventArgs e)
        {
            if (timer1.Enabled)
                timer1.Enabled = false;
            else
                timer1.Enabled = true;

        }

        private void cbEmbeddedPoll_CheckedChanged(object sender, System.EventArgs e)
        {
            Check_EmbeddedPoll();
        }

        private void Check_EmbeddedPoll()
        {
            if (cbEmbeddedPoll.Checked)
                mTSL2771_Sensor.Embedded_Gang = true;
            else
                mTSL2771_Sensor.Embedded_Gang = false;
        }

        /// <summary>
        /// Steps the power index down and stops at 0: index 1 and 0 both end at 0, and 5 becomes 4.
        /// </summary>
        private void bFcnPowerDown_Click(object sender, System.EventArgs e)
        {
            byte pindex = (byte)nFcnProxPower.SelectedIndex;
            if(pindex > 1) pindex--;
            else pindex = 0;
            nFcnProxPower.SelectedIndex = pindex;
            ProxPower_Changed_Functional();
        }

        /// <summary>
        /// Steps the index up and caps it at 11, so 10 and 11 both end at 11.
        /// </summary>
        private void bFcnPowerUp_Click(object sender, System.EventArgs e)
        {
            byte pindex = (byte)nFcnProxPower.SelectedIndex;
            pindex++;
            if (pindex > 11) pindex = 11;
            nFcnProxPower.SelectedIndex = pindex;
            ProxPower_Changed_Functional();
        }


        /// <summary>
        /// Long-distance preset: 64 pulses, ALS and wait disabled, 128 histogram buckets, IIR
        /// prefilter on and FIR off, then Reset_Timer. The sensor flag is copied from the checkbox
        /// after the checkbox is set, so both agree.
        /// </summary>
        private void bLD_OptimizeInit_Click(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 64);
            mTSL2771_Sensor.Set_ALS_EnableB(ref Chip, false);
            mTSL2771_Sensor.Set_Wait_EnableB(ref Chip, false);
            m_Histo.Set_Histo_Buckets(128);
            cbProxPrefilterIIR.Checked = true;	// I don't see 99% of the pops with IIR
            mTSL2771_Sensor.m_Prox_PrefilterIIR = cbProxPrefilterIIR.Checked;
            cbProxPrefilterFIR.Checked = false;
            Reset_Timer();
        }

        /// <summary>
        /// Eight-pulse preset: like the long-distance preset but with 8 pulses, prox gain 4 and the
        /// IIR prefilter off.
        /// </summary>
        private void b8P_OptimizeInit_Click(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 8);
            mTSL2771_Sensor.HAL_Dev_Set_Prox_xGain(ref Chip.mDevice, 4);
            mTSL2771_Sensor.Set_ALS_EnableB(ref Chip, false);
            mTSL2771_Sensor.Set_Wait_EnableB(ref Chip, false);
            m_Histo.Set_Histo_Buckets(128);	// Start all the same
            cbProxPrefilterIIR.Checked = false;	// I do see a few multi-peak's
            mTSL2771_Sensor.m_Prox_PrefilterIIR = cbProxPrefilterIIR.Checked;
            cbProxPrefilterFIR.Checked = false;
            Reset_Timer();
        }

        /// <summary>
        /// Starts offset calibration. The hardware offset is zeroed, then 0x3F is written as the
        /// first trial, with a step of 0x20 and the baseline phase pending. Do_Offset_Cal_LD does
        /// the rest, one batch at a time.
        /// </summary>
        private void bLD_OffsetCal_Click(object sender, System.EventArgs e)
        {
            m_offset_value = 0x3F;
            m_offset_change = 0x20;
            m_offset_count = 0;
            m_offset_iter = 0;
            // reset offset to 0
            mTSL2771_Sensor.HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, 0);
            m_Offset_Cal_LD = true;
            m_Offset_Cal_Baseline = true;
            m_offset_cal_high = true;
            SetProxOffset(m_offset_value);
        }

        /// <summary>
        /// Marks 8P mode, then runs the same start-up, which also sets m_Offset_Cal_LD.
        /// </summary>
        private void b8P_OffsetCal_Click(object sender, System.EventArgs e)
        {
            m_Offset_Cal_8P = true;
            bLD_OffsetCal_Click(sender, e);
        }

        /// <summary>
        /// Combo index 0 maps to 1, so the argument runs from 1 upward.
        /// </summary>
        private void bInputLongDist_SetStdev_Click(object sender, System.EventArgs e)
        {
            ProxSet_Stdev(cbStdevSelect.SelectedIndex + 1);
        }

        /// <summary>
        /// Gathers m_offset_array_length prox samples and acts once per full batch. The first batch
        /// only chooses high or low mode. Each later batch moves the offset by m_offset_change and
        /// then halves the step through 0x20, 0x10, 8, 4, 2 and 1, ending calibration when it
        /// reaches 0. From 0x3F, those six steps can reach any value from 0 to 126.
        /// </summary>
        private void Do_Offset_Cal_LD()
        {
            // m_offset_count indexes the sample array, so the array must be allocated with
            // m_offset_array_length entries before calibration starts.
            m_offset_cal_array[m_offset_count] = Chip.mDevice.Prox;
            m_offset_count++;
            if (m_offset_count < m_offset_array_length)
                return;
            m_offset_count = 0;
            int avg = Average_Offset();
            if(m_Offset_Cal_Baseline)
            {
                Do_Offset_Cal_Baseline(avg);
                m_Offset_Cal_Baseline = false;
            }	
            else
            {
                if(m_offset_cal_high) 
					Do_Offset_Cal_High(avg);
                else
					Do_Offset_Cal_Low(avg);
                m_offset_change /= 2;
                if(m_offset_change == 0)
                    m_Offset_Cal_LD = false;
            }
            // Written after every full batch, including the baseline one, so after the baseline
            // the same 0x3F is resent with 0x80 added when the mode is low.
            SetProxOffset(m_offset_value);
        }

        /// <summary>
        /// An average above m_offset_threshold selects high mode; anything else, including equal,
        /// selects low.
        /// </summary>
        private void Do_Offset_Cal_Baseline(int avg)
        {
            if(avg > m_offset_threshold)
                m_offset_cal_high = true;
            else
                m_offset_cal_high = false;
        }

        /// <summary>
        /// High mode: readings above the threshold raise the offset and others lower it;
        /// Do_Offset_Cal_Low moves the other way.
        /// </summary>
        private void Do_Offset_Cal_High(double avg)
        {
            if(avg > m_offset_threshold) m_offset_value += (byte)m_offset_change;
			else m_offset_value -= (byte)m_offset_change;
        }

        private void Do_Offset_Cal_Low(double avg)
        {
            if(avg > m_offset_threshold) m_offset_value -= (byte)m_offset_change;
			else m_offset_value += (byte)m_offset_change;
        }
        
        /// <summary>
        /// In low mode, 0x80 is added before writing, so 0x3F is written and shown as 0xbf; the
        /// text uses lowercase hex.
        /// </summary>
        private void SetProxOffset(byte val)
        {
            if(!m_offset_cal_high) 
                val += 0x80;
            mTSL2771_Sensor.HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, val);
            nOffsetCal.Text = "0x" + val.ToString("x");
        }

        /// <summary>
        /// Integer mean of the batch, truncated toward zero, so samples 10 and 11 give 10.
        /// </summary>
        private int Average_Offset()
        {
            int avg = 0;
            for(int i = 0; i < m_offset_array_length; i++)
                avg += m_offset_cal_array[i];
            return avg / m_offset_array_length;
        }

        /// <summary>
        /// Converts the selected text into the batch size through m_Util and allocates a fresh,
        /// zeroed sample array of that size.
        /// </summary>
        private void cbProxOffsetCalSamples_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            m_offset_array_length = m_Util.Convert2Int32(cbProxOffsetCalSamples.Text);
            m_offset_cal_array = new int[m_offset_array_length];
        }



	}
}
