/*
 * Sensor discovery flags: whether a part was found, its EEPROM text, TI2CMux settings, tester
 * flags and one boolean per recognised part number. A new instance has every flag false and
 * EEPROM_ID null, so no part counts as detected until a flag is set.
 */
namespace lanvoVel.APIStructures
{
    public struct sSensor_Flags
    {
        /// <summary>
        /// The part flags are independent booleans; nothing in this struct keeps more than one of
        /// them from being true.
        /// </summary>
        public bool Check_PartName;
        public string EEPROM_ID;
        public bool Found;
        public byte TI2CMux_Add;
        public bool TI2CMux;
        public bool TwoPortLux;
        public bool AutoTester1;
        public bool AutoTester2;
        // Device IDs for Gesture Parts
        public bool Shark;
        public bool TCS3772;
        public bool TCS3472;
        public bool TCS3771t;
        public bool TCS3771;
        public bool TCS3471;

        // Device IDs for ALS Parts
        public bool TSL2771;
        public bool TSL2571;
        public bool TSL2671;

        public bool TSL2772;
        public bool TSL2572;
        public bool TSL2672;

        public bool TMD2771;
        public bool TMD2671;
        public bool TMD2772;
        public bool TMD2972;
        public bool TMD2672;

        public bool TSL2581;

        public bool CT821;
        public bool CT832;

        public bool TSL4531;
        public bool CM3231;

        public bool CM36651;
        public bool CM36653;

        public bool STK3311;

        public bool EVM2;

        public bool TCS3414;

        // new Color Sensors
        public bool TMD3782;
        public bool TMD8800;
        public bool TCS3790;
        public bool TCS3490;
        public bool TCS3400;
        public bool TMG3992;

        public bool TSL12S;
    };
}
