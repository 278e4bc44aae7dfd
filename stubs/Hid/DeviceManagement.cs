// Stand-in for the Windows device-management API (setupapi SetupDiGetClassDevs/
// SetupDiEnumDeviceInterfaces, user32 RegisterDeviceNotification) as the HID code calls it:
// the device paths are those of the attached emulated HID devices (see EmulatedHid.cs).
using System;
using System.Linq;

namespace DigitalLightSensor
{
    public sealed class DeviceManagement
    {
        private static int nextNotificationHandle = 0x2000;

        /// <summary>Fills devicePathName with the paths of the devices of class myGuid; true when there is at least one.</summary>
        public Boolean FindDeviceFromGuid(Guid myGuid, ref String[] devicePathName)
        {
            Guid hidGuid = Guid.Empty;
            cHid.HidD_GetHidGuid(ref hidGuid);
            if (myGuid != hidGuid) return false;

            string[] paths = Stubs.Hid.EmulatedHid.Devices.Select(d => d.DevicePath).ToArray();
            for (int i = 0; i < devicePathName.Length; i++)
                devicePathName[i] = i < paths.Length ? paths[i] : null;
            return paths.Length > 0;
        }

        /// <summary>Registers formHandle for arrival/removal messages of the device; true with a notification handle.</summary>
        public Boolean RegisterForDeviceNotifications(String devicePathName, IntPtr formHandle, Guid classGuid, ref IntPtr deviceNotificationHandle)
        {
            if (!Stubs.Hid.EmulatedHid.Devices.Any(d => d.DevicePath == devicePathName)) return false;
            deviceNotificationHandle = new IntPtr(System.Threading.Interlocked.Increment(ref nextNotificationHandle));
            return true;
        }

        public void StopReceivingDeviceNotifications(IntPtr deviceNotificationHandle)
        {
        }
    }
}
