namespace lanvoVel.APIStructures
{
    /// <summary>
    /// Feature switches that enable demo tabs and modes.
    /// </summary>
    public struct Demo_sFlags
    {
        public bool Proprietary;
        public bool Preliminary;
        public bool Test_Tabs_Enabled;
        public bool Debug_Msg_Enabled;
        public bool LongDist_Enabled;
        public bool OpticalSwitch8_Enabled;
        public bool Gesture3_Enabled;
        public bool Gesture4_Enabled;
        public bool GestureS6_Enabled;
        public bool Track5_Enabled;
        
        //public field for the demos sequence struct to hold phase number.
        public int Seq_Num;
    };
}
