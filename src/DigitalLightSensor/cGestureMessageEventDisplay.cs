/*
 * Formats gesture reports from the sensor API's structures into text and shows them in a small
 * fixed dialog with two scrolling text boxes: raw vector lines go to the left box and decoded
 * event lines to the right. Event text is built up from direction and button names, through one
 * line per sub-record, to multi-line event blocks. Every event line passes through
 * Add_Gesture_Msg_Event, which also forwards it to an optional logger delegate. Writes to either
 * box are skipped once the form is disposed, so callers may keep sending after the window closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public class cGestureMessageEventDisplay : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbGestureMessages;
        private System.Windows.Forms.TextBox tbGestureEvents;
        private Button button1;
        private Button bSave;
        private System.DateTime mPreviousGestureTime = DateTime.Now;
        /// <summary>
        /// Optional sink that receives every event line, newline included, before the disposed
        /// check, so it keeps getting text after the form has been closed.
        /// </summary>
        public delegate void LogAction(string txt); public LogAction GestureTestLogger = null;
        private System.ComponentModel.IContainer components = null;

        public cGestureMessageEventDisplay()
        {
            InitializeComponent();
            Location = new Point(320, 10);
        }
        /// <summary>
        /// Moves the form 5 pixels up from its constructor position of (320, 10).
        /// </summary>
        public void Move()
        {
            Location = new Point(320, 5);
        }
        public void ClearMessages()
        {
            tbGestureEvents.Clear();
            tbGestureMessages.Clear();
        }
        /// <summary>
        /// Appends one raw line to the left box; ignored once the form is disposed.
        /// </summary>
        public void Display_Gesture_Vector(string txt)
        {
            if (IsDisposed) return;
            tbGestureMessages.AppendText(txt + "\n");
        }
        /// <summary>
        /// Picks which of the event's four sub-records (NS, EW, NSEW, Dir8) to describe from the
        /// requested gesture type, without writing anything to the display; an unknown type gives
        /// Invalid Gesture.
        /// </summary>
        public string Get_Gesture_Event_Text(lanvoVel.APIStructures.sGesture_Vector VectorData, lanvoVel.APIStructures.eGestureType type, lanvoVel.APIStructures.sGesture_Event Gesture_Event)
        {
            switch (type)
            {
                case lanvoVel.APIStructures.eGestureType.NS:
                    return Get_Gesture_Event_Text(Gesture_Event.NS);
                case lanvoVel.APIStructures.eGestureType.EW:
                    return Get_Gesture_Event_Text(Gesture_Event.EW);
                case lanvoVel.APIStructures.eGestureType.NSEW:
                    return Get_Gesture_Event_Text(Gesture_Event.NSEW);
                case lanvoVel.APIStructures.eGestureType.Dir8:
                    return Get_Gesture_Event_Text(Gesture_Event.Dir8);
                default:
                    return "Invalid Gesture";
            }
        }
        /// <summary>
        /// Goes through Add_Gesture_Msg_Event rather than the box directly, so the logger sees
        /// plain text too.
        /// </summary>
        public void Display_Gesture_Event(string txt)
        {
            Add_Gesture_Msg_Event(txt + "\n");
        }
        /// <summary>
        /// Writes a five-line block, an Event n header and one line per sub-record, and returns
        /// only the line for type, without its NS-/EW- style prefix. Each line is the direction
        /// text plus the shared envelope timing; a Cross with Exit_Dir East, 120 ms duration and 0
        /// ms repetition gives West to East # 120 ms @ 0 ms.
        /// </summary>
        public string Display_Gesture_Event(lanvoVel.APIStructures.sGesture_Vector VectorData, int Event_Count, lanvoVel.APIStructures.sGesture_Event Gesture_Event, lanvoVel.APIStructures.eGestureType type)
        {
            string Duration_ms = Gesture_Event.Envelope.Duration_ms.ToString();
            string Repetition_ms = Gesture_Event.Envelope.Repetion_ms.ToString();
            string txt_NS = Get_Gesture_Event_Text(Gesture_Event.NS) + " # " + Duration_ms + " ms @ " + Repetition_ms + " ms";
            string txt_EW = Get_Gesture_Event_Text(Gesture_Event.EW) + " # " + Duration_ms + " ms @ " + Repetition_ms + " ms";
            string txt_D4 = Get_Gesture_Event_Text(Gesture_Event.NSEW) + " # " + Duration_ms + " ms @ " + Repetition_ms + " ms";
            string txt_D8 = Get_Gesture_Event_Text(Gesture_Event.Dir8) + " # " + Duration_ms + " ms @ " + Repetition_ms + " ms";

            Add_Gesture_Msg_Event("Event " + Event_Count.ToString() + "\n");
            Add_Gesture_Msg_Event(" NS-" + txt_NS + "\n");
            Add_Gesture_Msg_Event(" EW-" + txt_EW + "\n");
            Add_Gesture_Msg_Event(" D4-" + txt_D4 + "\n");
            Add_Gesture_Msg_Event(" D8-" + txt_D8 + "\n");

            switch (type)
            {
                case lanvoVel.APIStructures.eGestureType.NS:
                    return txt_NS;
                case lanvoVel.APIStructures.eGestureType.EW:
                    return txt_EW;
                case lanvoVel.APIStructures.eGestureType.NSEW:
                    return txt_D4;
                case lanvoVel.APIStructures.eGestureType.Dir8:
                    return txt_D8;
                default:
                    return "Invalid Gesture";
            }
        }
        /// <summary>
        /// A Pushed button state hands the whole event to the pushed variant, which writes the full
        /// per-axis block. Any other state writes one line with no Event header, such as Button
        /// Held # 800 ms @ 200 ms, and returns that same line whatever type is.
        /// </summary>
        public string Display_Long_Gesture_Event(int Event_Count, lanvoVel.APIStructures.sGesture_Event Gesture_Event, lanvoVel.APIStructures.eGestureType type)
		{
			if (Gesture_Event.Envelope.Button_State == lanvoVel.APIStructures.eButton.Pushed) return Display_Long_Gesture_Pushed_Event(Event_Count, Gesture_Event, type);

			string sbtn = Get_Button_Text(Gesture_Event.Envelope.Button_State);
			string Duration_ms = Gesture_Event.Envelope.Duration_ms.ToString();
			string Repetition_ms = Gesture_Event.Envelope.Repetion_ms.ToString();
			string txt = "Button " + sbtn + " # " + Duration_ms + " ms @ " + Repetition_ms + " ms";

			Add_Gesture_Msg_Event(txt + "\n");

			return txt;
		}
        /// <summary>
        /// Writes an Event n header and five lines (NS, EW, D4, D8, EE), each giving that
        /// sub-record's entry direction followed by the shared button suffix. D8 and EE carry no
        /// direction, so their lines start with the suffix and a Dir8 type returns an empty string;
        /// other types return only the direction name.
        /// </summary>
        public string Display_Long_Gesture_Pushed_Event(int Event_Count, lanvoVel.APIStructures.sGesture_Event Gesture_Event, lanvoVel.APIStructures.eGestureType type)
        {
            string sbtn = Get_Button_Text(Gesture_Event.Envelope.Button_State);
            string Duration_ms = Gesture_Event.Envelope.Duration_ms.ToString();
            string Repetition_ms = Gesture_Event.Envelope.Repetion_ms.ToString();

            string txt_NS = Get_Direction_Text(Gesture_Event.NS.Enter_Dir);
            string txt_EW = Get_Direction_Text(Gesture_Event.EW.Enter_Dir);
            string txt_D4 = Get_Direction_Text(Gesture_Event.NSEW.Enter_Dir);
            string txt_D8 = "";
            string txt_EE = "";
            string txt3 = " Button " + sbtn + " # " + Duration_ms + " ms @ " + Repetition_ms + " ms";

            Add_Gesture_Msg_Event("Event " + Event_Count.ToString() + "\n");
            Add_Gesture_Msg_Event(" NS-" + txt_NS + txt3 + "\n");
            Add_Gesture_Msg_Event(" EW-" + txt_EW + txt3 + "\n");
            Add_Gesture_Msg_Event(" D4-" + txt_D4 + txt3 + "\n");
            Add_Gesture_Msg_Event(" D8-" + txt_D8 + txt3 + "\n");
            Add_Gesture_Msg_Event(" EE-" + txt_EE + txt3 + "\n");

	  		switch (type)
			{
				case lanvoVel.APIStructures.eGestureType.NS:
					return txt_NS;
				case lanvoVel.APIStructures.eGestureType.EW:
					return txt_EW;
				case lanvoVel.APIStructures.eGestureType.NSEW:
					return txt_D4;
				case lanvoVel.APIStructures.eGestureType.Dir8:
					return txt_D8;
				default:
					return "Invalid Gesture";
			}
		}
		/// <summary>
		/// Maps each of the eight compass points to the one 180 degrees away; any other value falls
		/// to Southeast.
		/// </summary>
		public lanvoVel.APIStructures.eDirection Get_Opposite(lanvoVel.APIStructures.eDirection Dir)
		{
            switch (Dir)
            {
                case lanvoVel.APIStructures.eDirection.North:
                    return lanvoVel.APIStructures.eDirection.South;
                case lanvoVel.APIStructures.eDirection.Northeast:
                    return lanvoVel.APIStructures.eDirection.Southwest;
                case lanvoVel.APIStructures.eDirection.East:
                    return lanvoVel.APIStructures.eDirection.West;
                case lanvoVel.APIStructures.eDirection.Southeast:
                    return lanvoVel.APIStructures.eDirection.Northwest;
                case lanvoVel.APIStructures.eDirection.South:
                    return lanvoVel.APIStructures.eDirection.North;
                case lanvoVel.APIStructures.eDirection.Southwest:
                    return lanvoVel.APIStructures.eDirection.Northeast;
                case lanvoVel.APIStructures.eDirection.West:
                    return lanvoVel.APIStructures.eDirection.East;
                case lanvoVel.APIStructures.eDirection.Northwest:
                    return lanvoVel.APIStructures.eDirection.Southeast;
                default:
                    return lanvoVel.APIStructures.eDirection.Southeast;
            }
        }
        /// <summary>
        /// Describes a sub-record from its exit direction alone: a Cross reads as travel from the
        /// opposite point to the exit, so Exit_Dir Northeast gives Southwest to Northeast. A Tap
        /// joins Tap and the exit name with no space (TapNorth); any other function yields
        /// Event_Error.
        /// </summary>
        public string Get_Gesture_Event_Text(lanvoVel.APIStructures.sGesture_DFS Gesture_DFS)
        {
            string sDireOut1 = Get_Direction_Text(Get_Opposite(Gesture_DFS.Exit_Dir));
            string sDireOut2 = Get_Direction_Text(Gesture_DFS.Exit_Dir);

            if (Gesture_DFS.Function == lanvoVel.APIStructures.eFunction.Cross)
                return sDireOut1 + " to " + sDireOut2;
            else if (Gesture_DFS.Function == lanvoVel.APIStructures.eFunction.Tap)
                return "Tap" + sDireOut2;
            else
                return "Event_Error";
        }
        /// <summary>
        /// Values outside the eight compass points fall back to North.
        /// </summary>
        public string Get_Direction_Text(lanvoVel.APIStructures.eDirection Dir)
        {
            switch (Dir)
            {
                case lanvoVel.APIStructures.eDirection.North:
                    return "North";
                case lanvoVel.APIStructures.eDirection.Northeast:
                    return "Northeast";
                case lanvoVel.APIStructures.eDirection.East:
                    return "East";
                case lanvoVel.APIStructures.eDirection.Southeast:
                    return "Southeast";
                case lanvoVel.APIStructures.eDirection.South:
                    return "South";
                case lanvoVel.APIStructures.eDirection.Southwest:
                    return "Southwest";
                case lanvoVel.APIStructures.eDirection.West:
                    return "West";
                case lanvoVel.APIStructures.eDirection.Northwest:
                    return "Northwest";
                default:
                    return "North";
            }
        }
        /// <summary>
        /// Only path into the right-hand box; it adds no newline, so callers supply it. The logger
        /// is called before the disposed check, so it still receives lines that the box no longer
        /// shows.
        /// </summary>
        public void Add_Gesture_Msg_Event(string txt)
        {
            if (GestureTestLogger != null) GestureTestLogger(txt);

            if (IsDisposed) return;
            tbGestureEvents.AppendText(txt);
        }
        /// <summary>
        /// Unknown button states read as Pushed.
        /// </summary>
        public string Get_Button_Text(lanvoVel.APIStructures.eButton Btn)
        {
            switch (Btn)
            {
                case lanvoVel.APIStructures.eButton.Pushed:
                    return "Pushed";
                case lanvoVel.APIStructures.eButton.Held:
                    return "Held";
                case lanvoVel.APIStructures.eButton.Released:
                    return "Released";
                default:
                    return "Pushed";
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            ClearMessages();
        }
        /// <summary>
        /// Shows two save dialogs in turn, first for the message box and then for the event box,
        /// both suggested with the same yyMMdd_HHmmss stamp so the pair can be matched. Cancelling
        /// the first does not skip the second, and each file gets one line per line of its text
        /// box.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();

            string DT = DateTime.Now.ToString("yyMMdd_HHmmss");

            save.Filter = "TXT (Text) (*.txt)|*.txt";
            save.FileName = "GMessages_" + DT;

            if (save.ShowDialog() == DialogResult.OK)
            {
                System.IO.File.WriteAllLines(save.FileName, tbGestureMessages.Lines);
            }

            save.FileName = "GEvents_" + DT;

            if (save.ShowDialog() == DialogResult.OK)
            {
                System.IO.File.WriteAllLines(save.FileName, tbGestureEvents.Lines);
            }
        }

        /// <summary>
        /// Disposes the component container only on explicit disposal, then lets the base form
        /// release its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the label and the Save and Clear buttons on the left, the message box at x 98
        /// and the event box at x 292, both 240 pixels high with scroll bars and no wrapping. The
        /// form is a fixed dialog with no maximize or minimize box and no taskbar entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbGestureMessages = new System.Windows.Forms.TextBox();
            this.tbGestureEvents = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.bSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 318;
            this.label1.Text = "Message Pump";
            // 
            // tbGestureMessages
            // 
            this.tbGestureMessages.Location = new System.Drawing.Point(98, 1);
            this.tbGestureMessages.Multiline = true;
            this.tbGestureMessages.Name = "tbGestureMessages";
            this.tbGestureMessages.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbGestureMessages.Size = new System.Drawing.Size(188, 240);
            this.tbGestureMessages.TabIndex = 317;
            this.tbGestureMessages.WordWrap = false;
            // 
            // tbGestureEvents
            // 
            this.tbGestureEvents.Location = new System.Drawing.Point(292, 1);
            this.tbGestureEvents.Multiline = true;
            this.tbGestureEvents.Name = "tbGestureEvents";
            this.tbGestureEvents.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbGestureEvents.Size = new System.Drawing.Size(272, 240);
            this.tbGestureEvents.TabIndex = 319;
            this.tbGestureEvents.WordWrap = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(11, 218);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 320;
            this.button1.Text = "Clear";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(11, 189);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 321;
            this.bSave.Text = "Save";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // cGestureMessageEventDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 247);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tbGestureEvents);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbGestureMessages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "cGestureMessageEventDisplay";
            this.ShowInTaskbar = false;
            this.Text = "Gesture Information";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
