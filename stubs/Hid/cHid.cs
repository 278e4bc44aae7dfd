// Stand-in for the Windows HID API (hid.dll HidD_*/HidP_* and the overlapped ReadFile/WriteFile
// of input and output reports) as cStepperMotor and cMB2_API_HID call it. Reports go to and come
// from the emulated device behind the handle (see EmulatedHid.cs).
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using Stubs.Hid;

namespace DigitalLightSensor
{
    public sealed class cHid
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct HIDD_ATTRIBUTES
        {
            public Int32 Size;
            public UInt16 VendorID;
            public UInt16 ProductID;
            public UInt16 VersionNumber;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct HIDP_CAPS
        {
            public Int16 Usage;
            public Int16 UsagePage;
            public Int16 InputReportByteLength;
            public Int16 OutputReportByteLength;
            public Int16 FeatureReportByteLength;
        }

        /// <summary>Report length of the emulated devices: report id plus 64 bytes.</summary>
        public const Int16 ReportLength = 65;
        /// <summary>How long a read waits for an input report before it fails.</summary>
        public const Int32 ReadTimeout_ms = 200;

        public HIDD_ATTRIBUTES DeviceAttributes;
        public HIDP_CAPS Capabilities;

        /// <summary>The GUID of the HID device interface class.</summary>
        public static void HidD_GetHidGuid(ref Guid HidGuid)
        {
            HidGuid = new Guid("4d1e55b2-f16f-11cf-88cb-001111000030");
        }

        public static Boolean HidD_GetAttributes(SafeFileHandle HidDeviceObject, ref HIDD_ATTRIBUTES Attributes)
        {
            IEmulatedHidDevice d = EmulatedHid.DeviceOf(HidDeviceObject);
            if (d == null || Attributes.Size != Marshal.SizeOf(typeof(HIDD_ATTRIBUTES))) return false;
            Attributes.VendorID = (UInt16)d.VendorID;
            Attributes.ProductID = (UInt16)d.ProductID;
            Attributes.VersionNumber = 0x0100;
            return true;
        }

        /// <summary>The capabilities of the device; all zero when the handle reaches none.</summary>
        public HIDP_CAPS GetDeviceCapabilities(SafeFileHandle hidHandle)
        {
            HIDP_CAPS caps = new HIDP_CAPS();
            if (EmulatedHid.DeviceOf(hidHandle) != null)
            {
                caps.UsagePage = unchecked((Int16)0xFF00);   // vendor defined
                caps.Usage = 0x0001;
                caps.InputReportByteLength = ReportLength;
                caps.OutputReportByteLength = ReportLength;
            }
            return caps;
        }

        public String GetHidUsage(HIDP_CAPS MyCapabilities)
        {
            Int32 usage = MyCapabilities.UsagePage * 256 + MyCapabilities.Usage;
            if (usage == 0x102) return "mouse";
            if (usage == 0x106) return "keyboard";
            return "usage page " + ((UInt16)MyCapabilities.UsagePage).ToString("X4") + ", usage " + MyCapabilities.Usage.ToString("X4");
        }

        public Boolean GetNumberOfInputBuffers(SafeFileHandle hidDeviceObject, ref Int32 numberOfInputBuffers)
        {
            if (EmulatedHid.DeviceOf(hidDeviceObject) == null) return false;
            numberOfInputBuffers = 32;
            return true;
        }

        /// <summary>Drops the input reports that are waiting.</summary>
        public Boolean FlushQueue(SafeFileHandle hidHandle)
        {
            IEmulatedHidDevice d = EmulatedHid.DeviceOf(hidHandle);
            if (d == null) return false;
            byte[] report;
            while (d.InputReport(out report, 0)) { }
            return true;
        }

        public class OutputReportViaInterruptTransfer
        {
            /// <summary>Writes one output report (byte 0 = report id) to the device.</summary>
            public Boolean Write(Byte[] outputReportBuffer, SafeFileHandle writeHandle)
            {
                IEmulatedHidDevice d = EmulatedHid.DeviceOf(writeHandle);
                if (d == null) return false;
                byte[] report = new byte[ReportLength];
                Array.Copy(outputReportBuffer, report, Math.Min(outputReportBuffer.Length, report.Length));
                d.OutputReport(report);
                return true;
            }
        }

        public class InputReportViaInterruptTransfer
        {
            /// <summary>Reads one input report into inputReportBuffer; success is false after ReadTimeout_ms,
            /// and myDeviceDetected goes false when the device is gone.</summary>
            public void Read(SafeFileHandle hidHandle, SafeFileHandle readHandle, SafeFileHandle writeHandle,
                ref Boolean myDeviceDetected, ref Byte[] inputReportBuffer, ref Boolean success)
            {
                success = false;
                IEmulatedHidDevice d = EmulatedHid.DeviceOf(readHandle);
                if (d == null)
                {
                    myDeviceDetected = false;
                    return;
                }
                byte[] report;
                if (!d.InputReport(out report, ReadTimeout_ms)) return;
                Array.Copy(report, inputReportBuffer, Math.Min(report.Length, inputReportBuffer.Length));
                success = true;
            }
        }
    }
}
