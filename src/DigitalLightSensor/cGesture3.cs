/*
 * Turns each sample of three light readings (g.lb, g.rb, g.rt, held at b indices 0, 1 and 2) into
 * button and gesture events. Do_Gesture3 runs each reading through Get_Button_Event, which keeps
 * each button's press start and hold count in last_button and uses a low release threshold and a
 * higher detect threshold. When any button reaches a new hold step, Process_Buttons3 looks for
 * two- or three-button holds. When a button is released, Process_Gesture3 compares that release
 * with the previous one to detect a swipe. The shared array b carries the current sample's events
 * to both processors, so Do_Gesture3 must fill it before either one runs.
 */
namespace DigitalLightSensor {
    using System;
    using Microsoft.Win32;
    using System.Windows.Forms;
    using lanvoVel;
    using System.Windows.Forms.DataVisualization.Charting;

    using Microsoft.VisualBasic;
    using lanvoVel.APIStructures;


    internal class cGesture3 {
        /// <summary>
        /// Most recent release kept by Process_Gesture3; its button_released flag stays false until
        /// the first release, so that first release is only stored and never forms a gesture.
        /// </summary>
        private lanvoVel.APIStructures.sButtonEvent last_button_released;
        /// <summary>
        /// Events for the current sample; Do_Gesture3 overwrites all three entries on every call,
        /// and the Process methods read them.
        /// </summary>
        public lanvoVel.APIStructures.sButtonEvent[] b = new lanvoVel.APIStructures.sButtonEvent[3];
        private int delay = 5000000;	//  *100 nS = 500 mS button up at least delay
        private int release_thresh = 2;	//  threshold of light where button is considered up
        /// <summary>
        /// A reading of 3 falls between the two thresholds: it keeps a pressed button down but
        /// cannot start a new press, which stops flicker around a single value.
        /// </summary>
        private int detect_thresh = 4;	//  threshold of light where button is considered pressed
        /// <summary>
        /// For each button, the press start in ticks (0 means not pressed) and the last hold count
        /// that was reported.
        /// </summary>
        private lanvoVel.APIStructures.sButtonState[] last_button = new lanvoVel.APIStructures.sButtonState[8];
        /// <summary>
        /// These indices into b let Process_Gesture3 match which pair of releases forms which swipe
        /// direction.
        /// </summary>
        private static int mBL = 0;
        private static int mBR = 1;
        private static int mTR = 2;
        private DateTime currentDate = DateTime.Now;
        private DateTime Gesture_Start_Date = DateTime.Now;
        private DateTime Gesture_Stop_Date = DateTime.Now;
        /// <summary>
        /// Smallest hold count last reported by Process_Buttons3, so each step of a multi-button
        /// hold is reported once; it is reset to 0 on any release.
        /// </summary>
        private int last_min;
        public cGesture3() {
            last_button_released = Cleared_Button();
            last_button[0].time = 0;
            last_button[1].time = 0;
            last_button[2].time = 0;
            last_min = 0;
        }
        public sGesture3_Events Do_Gesture3(lanvoVel.APIStructures.sGesData g) {
            lanvoVel.APIStructures.sGesture3_Events ge = Cleared_Events();
            b[0] = Get_Button_Event(0, g.lb);
            b[1] = Get_Button_Event(1, g.rb);
            b[2] = Get_Button_Event(2, g.rt);
            // If no button changed state in this sample, the all-false result is returned without
            // processing.
            bool changed = (b[0].button_event || b[1].button_event) || b[2].button_event;
            if (changed == false) {
                return ge;
            }
            bool held = ((b[0].button_held || b[1].button_held) || b[2].button_held);
            if (held) {
                ge = Process_Buttons3();
            }
            // A release replaces any hold result from the same sample, because ge is overwritten.
            int i = released_button(b);
            if (i >= 0) {
                last_min = 0;
                ge = Process_Gesture3();
            }
            return ge;
        }
        public sButtonEvent Cleared_Button() {
            lanvoVel.APIStructures.sButtonEvent be = new sButtonEvent {
                button = -1,
                button_pushed = false,
                button_held = false,
                button_released = false,
                button_count = 0,
                time_stamp = 0
            };
            return be;
        }
        /// <summary>
        /// Returns at most one of pushed, held or released per call. While a button is pressed, a
        /// held event fires only when elapsed/delay reaches a new whole number. For example, a
        /// press of 1.2 s gives t = 12,000,000 ticks and c = 2, which fires one held event with
        /// count 2, and no more until 1.5 s gives c = 3.
        /// </summary>
        public lanvoVel.APIStructures.sButtonEvent Get_Button_Event(int button, int data) {
            sButtonEvent be = Cleared_Button();
            be.button = button;
            long t;
            if (data <= release_thresh) {
                // A low reading with no press in progress is not a release.
                if (last_button[button].time == 0) {
                    return be;
                }
                be.button_released = true;
                be.button_event = true;
                // The release carries the last hold count, so 0 means the button was let go within
                // delay.
                be.button_count = last_button[button].count;
                be.time_stamp = DateTime.Now.Ticks;
                last_button[button].count = 0;
                last_button[button].time = 0;
                return be;
            }
            if (last_button[button].time != 0) {
                t = DateTime.Now.Ticks - last_button[button].time;
                if (t < delay) {
                    return be;
                }
                int c = (int)(t / delay);
                // count is 0 after a press and c is at least 1 here, so the first hold step always
                // fires.
                if (last_button[button].count == c) {
                    return be;
                }
                last_button[button].count = c;
                be.button_count = c;
                be.button_held = true;
                be.button_event = true;
                be.time_stamp = DateTime.Now.Ticks;
                return be;
            }
            if (data >= detect_thresh) {
                last_button[button].count = 0;
                last_button[button].time = DateTime.Now.Ticks;
                be.button_count = 0;
                be.button_pushed = true;
                be.button_event = true;
                be.time_stamp = last_button[button].time;
                return be;
            }
            return be;
        }
        /// <summary>
        /// Checks in the order 0, 1, 2; if two buttons are released in the same sample, only the
        /// lower index goes on to Process_Gesture3.
        /// </summary>
        public int released_button(sButtonEvent[] b) {
            if (b[0].button_released) {
                return 0;
            }
            if (b[1].button_released) {
                return 1;
            }
            if (b[2].button_released) {
                return 2;
            }
            return -1;
        }
        /// <summary>
        /// Largest count, or 0 when no count is positive.
        /// </summary>
        public  int max_count(sButtonEvent[] b) {
            int m = 0;
            if (b[0].button_count > m) {
                m = b[0].button_count;
            }
            if (b[1].button_count > m) {
                m = b[1].button_count;
            }
            if (b[2].button_count > m) {
                m = b[2].button_count;
            }
            return m;
        }
        /// <summary>
        /// Starts at 10, so the result never exceeds 10 even when every count is higher.
        /// </summary>
        public int min_count(sButtonEvent[] b) {
            int m = 10;
            if (b[0].button_count < m) {
                m = b[0].button_count;
            }
            if (b[1].button_count < m) {
                m = b[1].button_count;
            }
            if (b[2].button_count < m) {
                m = b[2].button_count;
            }
            return m;
        }
        public int min_count(int a, int b) {
            if (a < b) {
                return a;
            }
            else {
                return b;
            }
        }
        /// <summary>
        /// Requires a release in b (released_button &gt;= 0); otherwise b[-1] throws.
        /// </summary>
        public sGesture3_Events Process_Gesture3() {
            lanvoVel.APIStructures.sGesture3_Events ge = Cleared_Events();
            // which button was released?
            int i = released_button(b);
            int previous = last_button_released.button;
            if (!last_button_released.button_released) {
                last_button_released = b[i];
                return ge;
            }
            // Gap in ticks between the two releases; releases more than delay (500 mS) apart are
            // treated as separate touches.
            long dt = b[i].time_stamp - last_button_released.time_stamp;
            if (dt > delay) {
                last_button_released = b[i];
                return ge;
            }
            // Ticks are 100 nS, so dividing by 10000 gives milliseconds: a dt of 3,000,000 gives
            // 300.
            ge.Gesture_Length = dt / 10000;
            ge.New_Event = true;
            if ((i == mBR) && (previous == mBL)) {
                ge.Gesture_Bottom_LR_Event = true;
                last_button_released = b[i];
                return ge;
            }
            if ((i == mBL) && (previous == mBR)) {
                ge.Gesture_Bottom_RL_Event = true;
                last_button_released = b[i];
                return ge;
            }
            if ((i == mTR) && (previous == mBR)) {
                ge.Gesture_Right_BT_Event = true;
                last_button_released = b[i];
                return ge;
            }
            if ((i == mBR) && (previous == mTR)) {
                ge.Gesture_Right_TB_Event = true;
                last_button_released = b[i];
                return ge;
            }
            // Any other pair, such as the same button twice, or buttons 0 and 2, keeps
            // Gesture_Length but clears New_Event.
            last_button_released = b[i];
            ge.New_Event = false;
            return ge;
        }
        /// <summary>
        /// The held flags are set only on samples where a button reached a new hold count, so a
        /// combination fires only when all its buttons step together. For three buttons, a minimum
        /// count of 2 gives Down and any other new minimum gives Held; for a pair, 1 gives Down.
        /// For example, counts 2, 2, 3 give a minimum of 2, which gives Three_Down. Buttons 0 and 2
        /// held without 1 produce nothing.
        /// </summary>
        public sGesture3_Events Process_Buttons3() {
            lanvoVel.APIStructures.sGesture3_Events ge = Cleared_Events();
            if (b[0].button_held && b[1].button_held && b[2].button_held) {
                int i = min_count(b);
                if (i == last_min) {
                    return ge;
                }
                last_min = i;
                if (i == 2) {
                    ge.Button_Three_Down_Event = true;
                }
                else {
                    ge.Button_Three_Held_Event = true;
                }
                ge.New_Event = true;
                return ge;
            }
            if (b[0].button_held && b[1].button_held) {
                int i = min_count(b[0].button_count, b[1].button_count);
                if (i == last_min) {
                    return ge;
                }
                last_min = i;
                if (i == 1) {
                    ge.Button_Bottom_Down_Event = true;
                }
                else {
                    ge.Button_Bottom_Held_Event = true;
                }
                ge.New_Event = true;
                return ge;
            }
            if (b[1].button_held && b[2].button_held) {
                int i = min_count(b[1].button_count, b[2].button_count);
                if (i == last_min) {
                    return ge;
                }
                last_min = i;
                if (i == 1) {
                    ge.Button_Right_Down_Event = true;
                }
                else {
                    ge.Button_Right_Held_Event = true;
                }
                ge.New_Event = true;
                return ge;
            }
            return ge;
        }
        /// <summary>
        /// All event flags are false; New_Event and Gesture_Length keep their default values.
        /// </summary>
        private lanvoVel.APIStructures.sGesture3_Events Cleared_Events() {
            lanvoVel.APIStructures.sGesture3_Events ge = new sGesture3_Events {
                Button_Bottom_Held_Event = false,
                Button_BL_Held_Event = false,
                Button_BR_Held_Event = false,
                Button_TR_Held_Event = false,
                Button_Right_Held_Event = false,
                Button_Three_Held_Event = false,
                Button_Bottom_Down_Event = false,
                Button_BL_Down_Event = false,
                Button_BR_Down_Event = false,
                Button_TR_Down_Event = false,
                Button_Right_Down_Event = false,
                Button_Three_Down_Event = false,
                Button_BL_Up_Event = false,
                Button_BR_Up_Event = false,
                Button_TR_Up_Event = false,
                Button_Bottom_Up_Event = false,
                Button_Right_Up_Event = false,
                Button_Three_Up_Event = false,
                Gesture_Bottom_LR_Event = false,
                Gesture_Bottom_RL_Event = false,
                Gesture_Right_BT_Event = false,
                Gesture_Right_TB_Event = false
            };
            return ge;
        }
    }
}
