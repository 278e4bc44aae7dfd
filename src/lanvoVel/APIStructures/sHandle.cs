/*
 * Holds the HID, read and write file handles plus a window handle.
 */
using System;
using Microsoft.Win32.SafeHandles;

namespace lanvoVel.APIStructures
{
    public struct sHandle
    {
        public SafeFileHandle hid;
        public SafeFileHandle read;
        public SafeFileHandle write;
        public IntPtr FormHandle;
    }
}
