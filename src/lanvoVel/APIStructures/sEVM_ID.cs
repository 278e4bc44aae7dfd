namespace lanvoVel.APIStructures
{
    public struct sEVM_ID
    {
        /// <summary>
        /// When false, the demo cannot run.
        /// </summary>
        public bool EVM_HID_Found;                      // No Master HID found = demo cannot run
        /// <summary>
        /// The file handles inside are shared, not duplicated, when this struct is copied.
        /// </summary>
        public sHandle HID_Handles;                     // Info/Handles to HID Device
        public string Flash_ID;                         // Contents of K64 Flash memory in EVM
    };
}
