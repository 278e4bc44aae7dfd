// PLACEHOLDER, to be replaced by the real USB-HID link (issue 2).
using lanvoVel.APIStructures;
namespace DigitalLightSensor
{
    public class cMB2_API_HID
    {
        public sEVM_ID EVM_ID;
        public bool HID_Debug_Msg_Enabled;
        public bool Open_HID_EVM(System.IntPtr FormHandle) { return false; }
        public void Init_HID(sEVM_ID evm_id) { EVM_ID = evm_id; }
        public bool Send_HID_Message(byte[] msg) { return false; }
        public bool Receive_HID_Message(ref byte[] msg) { return false; }
    }
}
