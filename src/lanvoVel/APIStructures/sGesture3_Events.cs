/*
 * One flag set for a three-button gesture pad: swipe events along the bottom and right edges, and
 * down, up and held events for each button and for combined presses. A new instance has every flag
 * false, so each event reads as not having happened until it is set.
 */
namespace lanvoVel.APIStructures
{
    public struct sGesture3_Events
    {
        public bool New_Event;
        public long Gesture_Length;

        public bool Gesture_Bottom_LR_Event;
        public bool Gesture_Bottom_RL_Event;
        public bool Gesture_Right_TB_Event;
        public bool Gesture_Right_BT_Event;

        public bool Button_TR_Down_Event;
        public bool Button_BR_Down_Event;
        public bool Button_BL_Down_Event;
        public bool Button_Right_Down_Event;
        public bool Button_Bottom_Down_Event;
        public bool Button_Three_Down_Event;

        public bool Button_TR_Up_Event;
        public bool Button_BR_Up_Event;
        public bool Button_BL_Up_Event;
        public bool Button_Right_Up_Event;
        public bool Button_Bottom_Up_Event;
        public bool Button_Three_Up_Event;

        public bool Button_TR_Held_Event;
        public bool Button_BR_Held_Event;
        public bool Button_BL_Held_Event;
        public bool Button_Right_Held_Event;
        public bool Button_Bottom_Held_Event;
        public bool Button_Three_Held_Event;
    };
}
