// Stand-in for the USB bus behind the Windows HID API (hid.dll, setupapi.dll, CreateFile):
// the emulated USB-HID devices that are "plugged in", and the file handles opened on them.
// The HID API stand-ins (cHid, DeviceManagement, FileIO) reach the devices only through here.
using System;
using System.Collections.Generic;
using Microsoft.Win32.SafeHandles;

namespace Stubs.Hid
{
    /// <summary>An emulated USB-HID device: 65-byte reports, report id 0 in byte 0.</summary>
    public interface IEmulatedHidDevice
    {
        int VendorID { get; }
        int ProductID { get; }
        string DevicePath { get; }
        /// <summary>host -> device, report[0] = report id 0</summary>
        void OutputReport(byte[] report65);
        /// <summary>device -> host; false on timeout</summary>
        bool InputReport(out byte[] report65, int timeoutMs);
    }

    /// <summary>The devices attached to the emulated bus, and the handles opened on them.</summary>
    public static class EmulatedHid
    {
        private static readonly List<IEmulatedHidDevice> attached = new List<IEmulatedHidDevice>();
        private static readonly Dictionary<IntPtr, IEmulatedHidDevice> handles = new Dictionary<IntPtr, IEmulatedHidDevice>();
        private static int nextHandle = 0x1000;

        public static void Attach(IEmulatedHidDevice d)
        {
            lock (attached) { if (!attached.Contains(d)) attached.Add(d); }
        }

        public static void Detach(IEmulatedHidDevice d)
        {
            lock (attached) { attached.Remove(d); }
        }

        /// <summary>The attached devices. The first look also attaches the board that DLS_BOARD describes.</summary>
        public static IEnumerable<IEmulatedHidDevice> Devices
        {
            get
            {
                Stubs.Board.MB2Board.AttachFromEnvironment();
                Stubs.MotorBoard.MotorBoard.AttachOnce();
                lock (attached) { return attached.ToArray(); }
            }
        }

        /// <summary>CreateFile on a device path: a stand-in handle (ownsHandle false), invalid when no device has that path.</summary>
        internal static SafeFileHandle Open(string path)
        {
            foreach (IEmulatedHidDevice d in Devices)
                if (d.DevicePath == path)
                    lock (handles)
                    {
                        IntPtr h = new IntPtr(nextHandle++);
                        handles[h] = d;
                        return new SafeFileHandle(h, false);
                    }
            return new SafeFileHandle(new IntPtr(-1), false);
        }

        /// <summary>The device behind an open handle; null when the handle is closed or the device was unplugged.</summary>
        internal static IEmulatedHidDevice DeviceOf(SafeFileHandle h)
        {
            if (h == null || h.IsInvalid || h.IsClosed) return null;
            IEmulatedHidDevice d;
            lock (handles) { if (!handles.TryGetValue(h.DangerousGetHandle(), out d)) return null; }
            lock (attached) { return attached.Contains(d) ? d : null; }
        }
    }
}
