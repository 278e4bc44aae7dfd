/*
 * Turns a gesture vector (entry and exit angles, per-axis strengths, start and end times) into a
 * gesture event, and formats events as comma-separated text. Create_Gesture_Event starts from
 * Dummy_Gesture_Event and fills the timing envelope. It then classifies the same two angles four
 * ways: north/south, east/west, four compass points and eight compass points. Each classification
 * reduces both angles to directions, decides Tap or Cross and an exit direction, and maps that to
 * a gesture value through Get_Gesture_Set. Get_Gesture_Event_Header and Get_Gesture_Event_Body
 * emit matching columns, so each event can be logged as one row.
 */
using System;
using System.Threading;
using System.Timers; // For System.Timers.Timer (without this, .Net got confused between the type of two different timers)
using lanvoVel.APIStructures;


namespace DigitalLightSensor
{
    class cGestureEvent
    {
        /// <summary>
        /// Template for new events. Create_Gesture_Event and Create_Long_Gesture_Event start from
        /// it, so any field those methods do not set keeps the value held here.
        /// </summary>
        public sGesture_Event Dummy_Gesture_Event;
        public int Event_Count = 0;


 
        public cGestureEvent()
        {
        }


        /// <summary>
        /// Returns the compass name followed by ", " so results can be concatenated straight into a
        /// CSV row. Any value outside the eight listed cases yields "North, ".
        /// </summary>
        public String Get_Direction_Text(eDirection Dir)
        {
            switch (Dir)
            {
                case eDirection.North: return "North, ";
                case eDirection.Northeast: return "Northeast, ";
                case eDirection.East: return "East, ";
                case eDirection.Southeast: return "Southeast, ";
                case eDirection.South: return "South, ";
                case eDirection.Southwest: return "Southwest, ";
                case eDirection.West: return "West, ";
                case eDirection.Northwest: return "Northwest, ";
                default: return "North, ";
            }
        }
        /// <summary>
        /// Names each gesture value with a trailing ", " for the CSV row. A value not listed falls
        /// back to "Button_E, ".
        /// </summary>
        public String Get_Gesture_Text(sGestureLanguage Ges)
        {
            switch (Ges)
            {
                case sGestureLanguage.Button_E: return "Button_E, ";
                case sGestureLanguage.Button_Held: return "Button_Held, ";
                case sGestureLanguage.Button_N: return "Button_N, ";
                case sGestureLanguage.Button_Released: return "Button_Released, ";
                case sGestureLanguage.Button_S: return "Button_S, ";
                case sGestureLanguage.Button_W: return "Button_W, ";
                case sGestureLanguage.Cross_E_W: return "Cross_E_W, ";
                case sGestureLanguage.Cross_N_S: return "Cross_N_S, ";
                case sGestureLanguage.Cross_NE_SW: return "Cross_NE_SW, ";
                case sGestureLanguage.Cross_NW_SE: return "Cross_NW_SE, ";
                case sGestureLanguage.Cross_S_N: return "Cross_S_N, ";
                case sGestureLanguage.Cross_SE_NW: return "Cross_SE_NW, ";
                case sGestureLanguage.Cross_SW_NE: return "Cross_SW_NE, ";
                case sGestureLanguage.Cross_W_E: return "Cross_W_E, ";
                case sGestureLanguage.Not_Defined: return "Not_Defined, ";
                case sGestureLanguage.Started: return "Started, ";
                case sGestureLanguage.Tap_E: return "Tap_E, ";
                case sGestureLanguage.Tap_N: return "Tap_N, ";
                case sGestureLanguage.Tap_S: return "Tap_S, ";
                case sGestureLanguage.Tap_W: return "Tap_W, ";
                case sGestureLanguage.Waiting: return "Waiting, ";
                default: return "Button_E, ";
            }
        }
        /// <summary>
        /// Only Cross is named as such. Every other function value prints as "Tap, ".
        /// </summary>
        public String Get_Function_Text(eFunction Function)
        {
            if (Function == eFunction.Cross) return "Cross, ";
            else return "Tap, ";

        }

        /// <summary>
        /// Column titles in the same order that Get_Gesture_Event_Body writes its fields: two
        /// timing columns, then four columns per classification, 18 in all. Each title is followed
        /// by ", ", so the line ends with a trailing separator.
        /// </summary>
        public String Get_Gesture_Event_Header()
        {
            String Out = "Duration, Repeat, ";
            Out += "NSType, NS_Enter, NS_Exit, NS_Gesture, ";
            Out += "EWType, EW_Enter, EW_Exit, EW_Gesture, ";
            Out += "NSEWType, NSEW_Enter, NSEW_Exit, NSEW_Gesture, ";
            Out += "Dir8Type, Dir8_Enter, Dir8_Exit, Dir8_Gesture, ";
            return Out;
        }
        /// <summary>
        /// Builds one CSV row matching the header: duration and repetition in milliseconds, then
        /// function, entry, exit and gesture for NS, EW, NSEW and Dir8 in turn. A row starts, for
        /// example, "1250, 3000, Cross, North, South, Cross_N_S, ".
        /// </summary>
        public String Get_Gesture_Event_Body(sGesture_Event Gesture_Event)
        {
            String Out = "";
            Out += Gesture_Event.Envelope.Duration_ms.ToString() + ", ";
            Out += Gesture_Event.Envelope.Repetion_ms.ToString() + ", ";

            Out += Get_Function_Text(Gesture_Event.NS.Function);
            Out += Get_Direction_Text(Gesture_Event.NS.Enter_Dir);
            Out += Get_Direction_Text(Gesture_Event.NS.Exit_Dir);
            Out += Get_Gesture_Text(Gesture_Event.NS.Gesture);

            Out += Get_Function_Text(Gesture_Event.EW.Function);
            Out += Get_Direction_Text(Gesture_Event.EW.Enter_Dir);
            Out += Get_Direction_Text(Gesture_Event.EW.Exit_Dir);
            Out += Get_Gesture_Text(Gesture_Event.EW.Gesture);

            Out += Get_Function_Text(Gesture_Event.NSEW.Function);
            Out += Get_Direction_Text(Gesture_Event.NSEW.Enter_Dir);
            Out += Get_Direction_Text(Gesture_Event.NSEW.Exit_Dir);
            Out += Get_Gesture_Text(Gesture_Event.NSEW.Gesture);

            Out += Get_Function_Text(Gesture_Event.Dir8.Function);
            Out += Get_Direction_Text(Gesture_Event.Dir8.Enter_Dir);
            Out += Get_Direction_Text(Gesture_Event.Dir8.Exit_Dir);
            Out += Get_Gesture_Text(Gesture_Event.Dir8.Gesture);
            return Out;
        }


        /// <summary>
        /// Both angles are reduced to North or South, so two different directions here are always
        /// opposites. Get_Gesture_DFS therefore reports Cross for them, and Tap when they match.
        /// </summary>
        public void Create_Gesture_Event_NS(sGesture_Vector VectorData, ref sGesture_Event Event)
        {
            sGesture_DS Enter_Dir, Exit_Dir;
            // Entry and exit are quantized independently with the same rule, and each carries the
            // N_S strength.
            Enter_Dir = Get_DirectionNS(VectorData, VectorData.Enter_Angle);
            Exit_Dir = Get_DirectionNS(VectorData, VectorData.Exit_Angle);
            // Must run before the next line. Get_Gesture_Set receives Event and reads the NS
            // directions set here, plus the envelope's Button fields.
            Event.NS = Get_Gesture_DFS(Enter_Dir, Exit_Dir);
            Event.NS.Gesture = Get_Gesture_Set(eGestureType.NS, Event);
        }
        /// <summary>
        /// Eight-direction variant of Get_Gesture_DFS. A move between two neighbouring directions
        /// counts as a Tap rather than a Cross, while identical and non-neighbouring pairs go
        /// through Get_Gesture_DFS.
        /// </summary>
        public sGesture_DFS Get_Gesture_DFS8(sGesture_DS Enter_Dir, sGesture_DS Exit_Dir)
        {
            sGesture_DFS Gesture_DFS;
            Gesture_DFS.Enter_Dir = Enter_Dir.Dir;
            Gesture_DFS.Exit_Dir = Exit_Dir.Dir;
            Gesture_DFS.Function = eFunction.Tap;
            // Placeholder only; Create_Gesture_Event_Dir8 overwrites Gesture through
            // Get_Gesture_Set.
            Gesture_DFS.Gesture = sGestureLanguage.Started;

            // Identical directions give a delta of 0, so they also fall through to Get_Gesture_DFS
            // and come back as a Tap.
            if (Gesture8_Adjacent(Enter_Dir, Exit_Dir) == false) return Get_Gesture_DFS(Enter_Dir, Exit_Dir);

            // When the entry is a main compass point, the exit is replaced by the entry, so
            // entering North and leaving Northeast reads as a tap on North. A diagonal entry keeps
            // its real exit, so Northeast then East gives a tap with exit East.
            if (Is_NSEW(Enter_Dir) == true) // SPECIAL CASE
            {
                Gesture_DFS.Exit_Dir = Enter_Dir.Dir;
                Gesture_DFS.Function = eFunction.Tap;
                return Gesture_DFS;
            }

            return Gesture_DFS;

        }
        /// <summary>
        /// True for the four main points; every diagonal returns false.
        /// </summary>
        public bool Is_NSEW(sGesture_DS Enter_Dir)
        {
            if (Enter_Dir.Dir == eDirection.North) return true;
            else if (Enter_Dir.Dir == eDirection.South) return true;
            else if (Enter_Dir.Dir == eDirection.East) return true;
            else if (Enter_Dir.Dir == eDirection.West) return true;
            else return false; 
        }
        /// <summary>
        /// Relies on eDirection running in compass order over eight consecutive values. Under that
        /// order, a delta of -7 is the wrap from the last direction back to the first. The opposite
        /// wrap, +7, is folded here too, so that pair is also treated as adjacent.
        /// </summary>
        public bool Gesture8_Adjacent(sGesture_DS Enter_Dir, sGesture_DS Exit_Dir)
        {
            int Dir1 = (int)Enter_Dir.Dir;
            int Dir2 = (int)Exit_Dir.Dir;
            int Delta = Dir1 - Dir2;
 
            // Example: integer values 0 and 7 give a delta of -7, which is mapped to 1, so the
            // pair is adjacent. Values 2 and 4 give -2, so that pair is not.
            if(Delta == -7 || Delta == 7) Delta = 1;
            return Math.Abs(Delta) == 1;

        }
        /// <summary>
        /// Splits the circle into halves. Angles below 90 or above 270 give North, and everything
        /// from 90 through 270 inclusive gives South: 45 is North, 90 is South, 300 is North.
        /// Strength is the N_S reading either way.
        /// </summary>
        public sGesture_DS Get_DirectionNS(sGesture_Vector VectorData, double Angle)
        {
            sGesture_DS Gesture_DS;
            // Half-width of the North sector, in degrees.
            double del = 90;

            Gesture_DS.Strength = 0;
            Gesture_DS.Dir = eDirection.North;
            if (Angle < del || Angle > ((360 - del)))
            {
                Gesture_DS.Dir = eDirection.North;
                Gesture_DS.Strength = VectorData.SS_Strength.N_S;
            }
            else
            {
                Gesture_DS.Dir = eDirection.South;
                Gesture_DS.Strength = VectorData.SS_Strength.N_S;
            }

            return Gesture_DS;
        }
        /// <summary>
        /// Decides Tap or Cross for a pair of quantized directions and sets the exit direction that
        /// the gesture mapping later reads. The same direction gives a Tap with that exit, and
        /// opposite directions give a Cross that keeps the real exit. Any other pair is still a
        /// Cross, with the stronger reading choosing the axis.
        /// </summary>
        public sGesture_DFS Get_Gesture_DFS(sGesture_DS Enter_Dir, sGesture_DS Exit_Dir)
        {
            sGesture_DFS Gesture_DFS;

            Gesture_DFS.Enter_Dir = Enter_Dir.Dir;
            // Placeholder; each Create_Gesture_Event_* caller overwrites it through
            // Get_Gesture_Set.
            Gesture_DFS.Gesture = sGestureLanguage.Started;

            if (Enter_Dir.Dir == Exit_Dir.Dir)
            {
                Gesture_DFS.Exit_Dir = Exit_Dir.Dir;
                Gesture_DFS.Function = eFunction.Tap;
                return Gesture_DFS;
            }
            else
            {
                eDirection Enter_Opposite, Exit_Opposite;
                Enter_Opposite = Get_Opposite(Enter_Dir.Dir);
                Exit_Opposite = Get_Opposite(Exit_Dir.Dir);


                if (Enter_Dir.Dir == Exit_Opposite)
                {
                    Gesture_DFS.Exit_Dir = Exit_Dir.Dir;
                    Gesture_DFS.Function = eFunction.Cross;
                    return Gesture_DFS;
                }
                else if (Enter_Dir.Strength > Exit_Dir.Strength) // special case N > S and S > N issue
                {
                    Gesture_DFS.Exit_Dir = Enter_Opposite;
                    Gesture_DFS.Function = eFunction.Cross;
                    return Gesture_DFS;
                }
                else
                {
                    Gesture_DFS.Exit_Dir = Exit_Dir.Dir;
                    Gesture_DFS.Function = eFunction.Cross;
                    return Gesture_DFS;
                }
      
            }
        }
        /// <summary>
        /// Maps each direction to the one 180 degrees away. A value outside the eight falls back to
        /// Southeast.
        /// </summary>
        public eDirection Get_Opposite(eDirection Dir)
        {
            switch (Dir)
            {
                case eDirection.North: return eDirection.South;
                case eDirection.Northeast: return eDirection.Southwest;
                case eDirection.East: return eDirection.West;
                case eDirection.Southeast: return eDirection.Northwest;
                case eDirection.South: return eDirection.North;
                case eDirection.Southwest: return eDirection.Northeast;
                case eDirection.West: return eDirection.East;
                case eDirection.Northwest: return eDirection.Southeast;
                default: return eDirection.Southeast;
            }
        }

        /// <summary>
        /// Same flow as the NS variant, but with eight 45-degree sectors and the neighbour rule of
        /// Get_Gesture_DFS8.
        /// </summary>
        public void Create_Gesture_Event_Dir8(sGesture_Vector VectorData, ref sGesture_Event Event)
        {
            sGesture_DS Enter_Dir, Exit_Dir;
            Enter_Dir = Get_Direction8(VectorData, VectorData.Enter_Angle);
            Exit_Dir = Get_Direction8(VectorData, VectorData.Exit_Angle);
            Event.Dir8 = Get_Gesture_DFS8(Enter_Dir, Exit_Dir);
            // Get_Gesture_Set reads Event.Dir8 filled on the previous line, so these two
            // statements must keep this order.
            Event.Dir8.Gesture = Get_Gesture_Set(eGestureType.Dir8, Event);
        }
        /// <summary>
        /// Eight 45-degree sectors centred on the compass points. Below 22.5 or above 337.5 is
        /// North, and each following test adds 45, so 100 falls in East (67.5 to below 112.5),
        /// while 300 and exactly 337.5 fall in Northwest. Each diagonal takes the strength of its
        /// axis, so Southeast and Northwest both read NW_SE.
        /// </summary>
        public sGesture_DS Get_Direction8(sGesture_Vector VectorData, double Angle)
        {
            sGesture_DS Gesture_DS;
            double del = 22.5;
            Gesture_DS.Dir = eDirection.North;
            Gesture_DS.Strength = 0;

            // Angles of 360 or more land here as North, and negative angles pass the first test,
            // so they are North too.
            if (Angle < del || Angle > ((360 - del)))
            {
                Gesture_DS.Dir = eDirection.North;
                Gesture_DS.Strength = VectorData.SS_Strength.N_S;
            }
            else if (Angle < (del + 45))
            {
                Gesture_DS.Dir = eDirection.Northeast;
                Gesture_DS.Strength = VectorData.SS_Strength.NE_SW;
            }
            else if (Angle < (del + 90))
            {
                Gesture_DS.Dir = eDirection.East;
                Gesture_DS.Strength = VectorData.SS_Strength.E_W;
            }
            else if (Angle < (del + 135))
            {
                Gesture_DS.Dir = eDirection.Southeast;
                Gesture_DS.Strength = VectorData.SS_Strength.NW_SE;
            }
            else if (Angle < (del + 180))
            {
                Gesture_DS.Dir = eDirection.South;
                Gesture_DS.Strength = VectorData.SS_Strength.N_S;
            }
            else if (Angle < (del + 225))
            {
                Gesture_DS.Dir = eDirection.Southwest;
                Gesture_DS.Strength = VectorData.SS_Strength.NE_SW;
            }
            else if (Angle < (del + 270))
            {
                Gesture_DS.Dir = eDirection.West;
                Gesture_DS.Strength = VectorData.SS_Strength.E_W;
            }
            else
            {
                Gesture_DS.Dir = eDirection.Northwest;
                Gesture_DS.Strength = VectorData.SS_Strength.NW_SE;
            }
            return Gesture_DS;
        }

        /// <summary>
        /// Four-way classification stored in Event.NSEW. It is built on Get_Direction4 and the
        /// general Tap/Cross rules of Get_Gesture_DFS.
        /// </summary>
        public void Create_Gesture_Event_Dir4(sGesture_Vector VectorData, ref sGesture_Event Event)
        {
            sGesture_DS Enter_Dir, Exit_Dir;
            Enter_Dir = Get_Direction4(VectorData, VectorData.Enter_Angle);
            Exit_Dir = Get_Direction4(VectorData, VectorData.Exit_Angle);
            Event.NSEW = Get_Gesture_DFS(Enter_Dir, Exit_Dir);
            Event.NSEW.Gesture = Get_Gesture_Set(eGestureType.NSEW, Event);
        }
        /// <summary>
        /// Four 90-degree sectors: below 45 or above 315 is North, below 135 East, below 225 South,
        /// and the rest (225 through 315) West. For example, 200 is South and 315 is West. North
        /// and South read the N_S strength, East and West read E_W.
        /// </summary>
        public sGesture_DS Get_Direction4(sGesture_Vector VectorData, double Angle)
        {
            sGesture_DS Gesture_DS;

            double del = 45;
            Gesture_DS.Dir = eDirection.North;
            Gesture_DS.Strength = 0;
            if (Angle < del || Angle > ((360 - del)))
            {
                Gesture_DS.Dir = eDirection.North;
                Gesture_DS.Strength = VectorData.SS_Strength.N_S;
            }
            else if (Angle < (del + 90))
            {
                Gesture_DS.Dir = eDirection.East;
                Gesture_DS.Strength = VectorData.SS_Strength.E_W;
            }
            else if (Angle < (del + 180))
            {
                Gesture_DS.Dir = eDirection.South;
                Gesture_DS.Strength = VectorData.SS_Strength.N_S;
            }
            else
            {
                Gesture_DS.Dir = eDirection.West;
                Gesture_DS.Strength = VectorData.SS_Strength.E_W;
            }
            return Gesture_DS;
        }

        /// <summary>
        /// East/west classification. Both angles become East or West, so two different directions
        /// are always opposites and give a Cross.
        /// </summary>
        public void Create_Gesture_Event_EW(sGesture_Vector VectorData, ref sGesture_Event Event)
        {
            sGesture_DS Enter_Dir, Exit_Dir;
            Enter_Dir = Get_DirectionEW(VectorData, VectorData.Enter_Angle);
            Exit_Dir = Get_DirectionEW(VectorData, VectorData.Exit_Angle);
            Event.EW = Get_Gesture_DFS(Enter_Dir, Exit_Dir);
            Event.EW.Gesture = Get_Gesture_Set(eGestureType.EW, Event);
        }
        /// <summary>
        /// Splits at 180 only: angles below 180 are East and 180 or above are West, so 90 is East
        /// and 270 is West. Strength is the E_W reading in both cases.
        /// </summary>
        public sGesture_DS Get_DirectionEW(sGesture_Vector VectorData, double Angle)
        {
            sGesture_DS Gesture_DS;

            Gesture_DS.Strength = 0;
            Gesture_DS.Dir = eDirection.East;
            if (Angle < 180)
            {
                Gesture_DS.Dir = eDirection.East;
                Gesture_DS.Strength = VectorData.SS_Strength.E_W;
            }
            else
            {
                Gesture_DS.Dir = eDirection.West;
                Gesture_DS.Strength = VectorData.SS_Strength.E_W;
            }
            return Gesture_DS;
        }

        /// <summary>
        /// Records only where a gesture began. Each of the four entry directions is set from
        /// Enter_Angle, while the envelope, exit directions, functions and gestures stay as in
        /// Dummy_Gesture_Event, and Get_Gesture_Set is not called.
        /// </summary>
        public sGesture_Event Create_Long_Gesture_Event(sGesture_Vector VectorData)
        {
            sGesture_Event Event = Dummy_Gesture_Event;
            Event.NS.Enter_Dir = Get_DirectionNS(VectorData, VectorData.Enter_Angle).Dir;
            Event.EW.Enter_Dir = Get_DirectionEW(VectorData, VectorData.Enter_Angle).Dir;
            Event.NSEW.Enter_Dir = Get_Direction4(VectorData, VectorData.Enter_Angle).Dir;
            Event.Dir8.Enter_Dir = Get_Direction8(VectorData, VectorData.Enter_Angle).Dir;
            return Event;
        }
        /// <summary>
        /// The envelope is filled first so that Button and Button_State are in place when each
        /// classification step calls Get_Gesture_Set. The four classifications read the same vector
        /// and write separate parts of the event.
        /// </summary>
        public sGesture_Event Create_Gesture_Event(DateTime Last_Time, sGesture_Vector VectorData)
        {
            sGesture_Event Event = Dummy_Gesture_Event;
            Create_Gesture_Envelope(Last_Time, VectorData, ref Event);
            Create_Gesture_Event_NS(VectorData, ref Event);
            Create_Gesture_Event_EW(VectorData, ref Event);
            Create_Gesture_Event_Dir4(VectorData, ref Event);
            Create_Gesture_Event_Dir8(VectorData, ref Event);
            return Event;
        }
        /// <summary>
        /// Button is cleared here, so for events built by Create_Gesture_Event, Get_Gesture_Set
        /// takes the direction-based branch rather than the button branch.
        /// </summary>
        public void Create_Gesture_Envelope(DateTime Last_Time, sGesture_Vector VectorData, ref sGesture_Event Event)
        {
            // Calculated Data
            Event.Envelope.Button = false;
            // Get_Gesture_Set reads Button_State only when Button is true.
            Event.Envelope.Button_State = eButton.Pushed;
            // End_Time is the clock time of this call, not VectorData.End_Time.
            Event.Envelope.End_Time = DateTime.Now;
            // Gap from Last_Time to this gesture's start, truncated to whole milliseconds: a start
            // 1250.7 ms after Last_Time gives 1250. The value is negative if Last_Time is later
            // than the start.
            Event.Envelope.Repetion_ms = (int)VectorData.Start_Time.Subtract(Last_Time).TotalMilliseconds;
            // Gesture length from the vector's own start and end times, truncated the same way.
            Event.Envelope.Duration_ms = (int)VectorData.End_Time.Subtract(VectorData.Start_Time).TotalMilliseconds;
        }

        /// <summary>
        /// Replaces Tap_N, Tap_S, Tap_W and Tap_E with Waiting and passes every other value
        /// through: Tap_E becomes Waiting, while Cross_W_E is unchanged.
        /// </summary>
        public sGestureLanguage Filter_NoTap_Gestures(sGestureLanguage Last_Gesture_Set)
        {
            if (Last_Gesture_Set == sGestureLanguage.Tap_N) Last_Gesture_Set = sGestureLanguage.Waiting;
            if (Last_Gesture_Set == sGestureLanguage.Tap_S) Last_Gesture_Set = sGestureLanguage.Waiting;
            if (Last_Gesture_Set == sGestureLanguage.Tap_W) Last_Gesture_Set = sGestureLanguage.Waiting;
            if (Last_Gesture_Set == sGestureLanguage.Tap_E) Last_Gesture_Set = sGestureLanguage.Waiting;
            return Last_Gesture_Set;
        }

        /// <summary>
        /// Picks the final gesture value for one classification type. With Button set, Pushed maps
        /// the entry direction to a Button_* value, Held gives Button_Held, and any other state
        /// gives Button_Released. Without Button, it defers to the per-type mapper.
        /// </summary>
        public sGestureLanguage Get_Gesture_Set(eGestureType type, sGesture_Event Event)
        {
            sGestureLanguage Formal_Text = sGestureLanguage.Not_Defined;
            // See Button events first
            if (Event.Envelope.Button == true)
            {
                if (Event.Envelope.Button_State == eButton.Pushed)
                {
                    switch (type)
                    {
                        case eGestureType.NS: if (Event.NS.Enter_Dir == eDirection.North) Formal_Text = sGestureLanguage.Button_N;
                            else Formal_Text = sGestureLanguage.Button_S;
                            break;
                        case eGestureType.EW: if (Event.EW.Enter_Dir == eDirection.East) Formal_Text = sGestureLanguage.Button_E;
                            else Formal_Text = sGestureLanguage.Button_W;
                            break;
                        case eGestureType.NSEW: if (Event.NSEW.Enter_Dir == eDirection.East) Formal_Text = sGestureLanguage.Button_E;
                            else if (Event.NSEW.Enter_Dir == eDirection.West) Formal_Text = sGestureLanguage.Button_W;
                            else if (Event.NSEW.Enter_Dir == eDirection.North) Formal_Text = sGestureLanguage.Button_N;
                            else Formal_Text = sGestureLanguage.Button_S;
                            break;
                        // Only the four main points are tested, so a diagonal entry such as
                        // Northeast yields Button_S.
                        case eGestureType.Dir8: if (Event.Dir8.Enter_Dir == eDirection.East) Formal_Text = sGestureLanguage.Button_E;
                            else if (Event.Dir8.Enter_Dir == eDirection.West) Formal_Text = sGestureLanguage.Button_W;
                            else if (Event.Dir8.Enter_Dir == eDirection.North) Formal_Text = sGestureLanguage.Button_N;
                            else Formal_Text = sGestureLanguage.Button_S;
                            break;
                    }
                }
                else if (Event.Envelope.Button_State == eButton.Held) Formal_Text = sGestureLanguage.Button_Held;
                else Formal_Text = sGestureLanguage.Button_Released;
                return Formal_Text;
            }

            // See NS events
            switch (type)
            {
                case eGestureType.NS: return Get_Gesture_Set_NS(Event);
                case eGestureType.EW: return Get_Gesture_Set_EW(Event);
                case eGestureType.NSEW: return Get_Gesture_Set_NSEW(Event);
                case eGestureType.Dir8: return Get_Gesture_Set_Dir8(Event);
                // An unrecognised type returns Not_Defined.
                default: int Undefined = (int)sGestureLanguage.Not_Defined; Formal_Text = (sGestureLanguage)(Undefined); return (sGestureLanguage)(Undefined);
            }

        }
        /// <summary>
        /// A Cross is named by its exit: exit North gives Cross_S_N, anything else Cross_N_S. A Tap
        /// takes the exit side, giving Tap_N or Tap_S.
        /// </summary>
        public sGestureLanguage Get_Gesture_Set_NS(sGesture_Event Gesture_Event)
        {
            sGestureLanguage Formal_Text = sGestureLanguage.Not_Defined;
            if (Gesture_Event.NS.Function == eFunction.Cross)
                if (Gesture_Event.NS.Exit_Dir == eDirection.North) Formal_Text = sGestureLanguage.Cross_S_N;
                else Formal_Text = sGestureLanguage.Cross_N_S;
            else if (Gesture_Event.NS.Exit_Dir == eDirection.North) Formal_Text = sGestureLanguage.Tap_N;
            else Formal_Text = sGestureLanguage.Tap_S;
            return Formal_Text;
        }

        /// <summary>
        /// Same pattern on the east/west axis: exit East gives Cross_W_E or Tap_E, and anything
        /// else gives Cross_E_W or Tap_W.
        /// </summary>
        public sGestureLanguage Get_Gesture_Set_EW(sGesture_Event Gesture_Event)
        {
            sGestureLanguage Formal_Text = sGestureLanguage.Not_Defined;
            if (Gesture_Event.EW.Function == eFunction.Cross)
                if (Gesture_Event.EW.Exit_Dir == eDirection.East) Formal_Text = sGestureLanguage.Cross_W_E;
                else Formal_Text = sGestureLanguage.Cross_E_W;
            else if (Gesture_Event.EW.Exit_Dir == eDirection.East) Formal_Text = sGestureLanguage.Tap_E;
            else Formal_Text = sGestureLanguage.Tap_W;

            return Formal_Text;
        }

        /// <summary>
        /// Four-way version; any exit other than East, West or North is treated as South.
        /// </summary>
        public sGestureLanguage Get_Gesture_Set_NSEW(sGesture_Event Gesture_Event)
        {
            sGestureLanguage Formal_Text = sGestureLanguage.Not_Defined;
            if (Gesture_Event.NSEW.Function == eFunction.Cross)
                if (Gesture_Event.NSEW.Exit_Dir == eDirection.East) Formal_Text = sGestureLanguage.Cross_W_E;
                else if (Gesture_Event.NSEW.Exit_Dir == eDirection.West) Formal_Text = sGestureLanguage.Cross_E_W;
                else if (Gesture_Event.NSEW.Exit_Dir == eDirection.North) Formal_Text = sGestureLanguage.Cross_S_N;
                else Formal_Text = sGestureLanguage.Cross_N_S;
            else if (Gesture_Event.NSEW.Exit_Dir == eDirection.East) Formal_Text = sGestureLanguage.Tap_E;
            else if (Gesture_Event.NSEW.Exit_Dir == eDirection.West) Formal_Text = sGestureLanguage.Tap_W;
            else if (Gesture_Event.NSEW.Exit_Dir == eDirection.North) Formal_Text = sGestureLanguage.Tap_N;
            else Formal_Text = sGestureLanguage.Tap_S;

            return Formal_Text;
        }

        /// <summary>
        /// Crosses keep all eight exits: exit Northeast gives Cross_SW_NE, and a remaining
        /// Southwest gives Cross_NE_SW. Taps have only four values, so diagonals fold onto East or
        /// West: Northeast and Southeast become Tap_E, Northwest and Southwest become Tap_W.
        /// </summary>
        public sGestureLanguage Get_Gesture_Set_Dir8(sGesture_Event Gesture_Event)
        {
            sGestureLanguage Formal_Text = sGestureLanguage.Not_Defined;
            if (Gesture_Event.Dir8.Function == eFunction.Cross)
                if (Gesture_Event.Dir8.Exit_Dir == eDirection.East) Formal_Text = sGestureLanguage.Cross_W_E;
                else if (Gesture_Event.Dir8.Exit_Dir == eDirection.West) Formal_Text = sGestureLanguage.Cross_E_W;
                else if (Gesture_Event.Dir8.Exit_Dir == eDirection.North) Formal_Text = sGestureLanguage.Cross_S_N;
                else if (Gesture_Event.Dir8.Exit_Dir == eDirection.South) Formal_Text = sGestureLanguage.Cross_N_S;
                else if (Gesture_Event.Dir8.Exit_Dir == eDirection.Northeast) Formal_Text = sGestureLanguage.Cross_SW_NE;
                else if (Gesture_Event.Dir8.Exit_Dir == eDirection.Northwest) Formal_Text = sGestureLanguage.Cross_SE_NW;
                else if (Gesture_Event.Dir8.Exit_Dir == eDirection.Southeast) Formal_Text = sGestureLanguage.Cross_NW_SE;
                else Formal_Text = sGestureLanguage.Cross_NE_SW;
            else if (Gesture_Event.Dir8.Exit_Dir == eDirection.East) Formal_Text = sGestureLanguage.Tap_E;
            else if (Gesture_Event.Dir8.Exit_Dir == eDirection.West) Formal_Text = sGestureLanguage.Tap_W;
            else if (Gesture_Event.Dir8.Exit_Dir == eDirection.North) Formal_Text = sGestureLanguage.Tap_N;
            else if (Gesture_Event.Dir8.Exit_Dir == eDirection.South) Formal_Text = sGestureLanguage.Tap_S;
            else if (Gesture_Event.Dir8.Exit_Dir == eDirection.Northeast) Formal_Text = sGestureLanguage.Tap_E;
            else if (Gesture_Event.Dir8.Exit_Dir == eDirection.Northwest) Formal_Text = sGestureLanguage.Tap_W;
            else if (Gesture_Event.Dir8.Exit_Dir == eDirection.Southeast) Formal_Text = sGestureLanguage.Tap_E;
            else Formal_Text = sGestureLanguage.Tap_W;

            return Formal_Text;
        }
        

        static double max_dPower = 0.5;
        
    }
}
