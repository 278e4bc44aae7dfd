// Stand-in for the Windows file API (kernel32 CreateFile and its constants) as the HID code
// calls it: CreateFile opens a handle on an emulated HID device path (see EmulatedHid.cs).
using System;
using Microsoft.Win32.SafeHandles;

namespace DigitalLightSensor
{
    public sealed class FileIO
    {
        public const Int32 FileFlagOverlapped = 0x40000000;
        public const Int32 FileShareRead = 1;
        public const Int32 FileShareWrite = 2;
        public const UInt32 GenericRead = 0x80000000;
        public const UInt32 GenericWrite = 0x40000000;
        public const Int32 OpenExisting = 3;

        /// <summary>Opens the device at lpFileName; the handle is invalid when no attached device has that path.</summary>
        public static SafeFileHandle CreateFile(String lpFileName, UInt32 dwDesiredAccess, Int32 dwShareMode,
            IntPtr lpSecurityAttributes, Int32 dwCreationDisposition, Int32 dwFlagsAndAttributes, Int32 hTemplateFile)
        {
            return Stubs.Hid.EmulatedHid.Open(lpFileName);
        }
    }
}
