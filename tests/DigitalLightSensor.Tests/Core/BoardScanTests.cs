/*
 * Runs device scans against the board that MB2Board.Configure describes, checking the name, port,
 * address and flags of each device that cDLS_Device_Mgr_App lists. Scan sets the board up, opens
 * it with a zero window handle and scans only if opening succeeded. Configure replaces board state
 * that every test shares, so these tests run one at a time.
 */
using System;
using Stubs.Board;
using Xunit;

namespace DigitalLightSensor.Tests
{
    /// <summary>The device manager opens the emulated MB2 and scans its ports, as the main window does.</summary>
    [Collection("Board")]
    public class BoardScanTests
    {
        private static cDLS_Device_Mgr_App Scan(string setting, out bool opened)
        {
            MB2Board.Configure(setting);
            cDLS_Device_Mgr_App mgr = new cDLS_Device_Mgr_App();
            opened = mgr.Open_HID_EVM(IntPtr.Zero);
            // When opening fails there is no scan, so NumDevices stays 0, as NoBoardNothingListed
            // checks.
            if (opened) mgr.Find_HID_Devices();
            return mgr;
        }

        [Fact]
        public void ScanListsEachPortsPart()
        {
            bool opened;
            cDLS_Device_Mgr_App mgr = Scan("1=TMD2972@39;2=TSL2771@29;3=TCS3772@39", out opened);
            Assert.True(opened);
            Assert.Equal(3, mgr.NumDevices);
            // A listed name is longer than the part in the setting: TMD2972@39 on port 1 is listed
            // as "TMD29721Ax39", ending in x and the address text.
            Assert.Equal(new[] { "TMD29721Ax39", "TSL27715Ax29", "TCS37721Ax39" },
                new[] { mgr.Devices[0].PartName, mgr.Devices[1].PartName, mgr.Devices[2].PartName });
            Assert.Equal(new byte[] { 1, 2, 3 }, new[] { mgr.Devices[0].Port, mgr.Devices[1].Port, mgr.Devices[2].Port });
            Assert.True(mgr.Devices[0].Flags.TMD2972 && mgr.Devices[1].Flags.TSL2771 && mgr.Devices[2].Flags.TCS3772);
        }

        // One part of each probe branch, alone on port 2.
        [Theory]
        [InlineData("TMD2771@39", "TMD27711Ax39")]
        [InlineData("TSL2772@39", "TSL27721Ax39")]
        [InlineData("TMD3782@29", "TMD37825x29")]
        [InlineData("TCS3790@39", "TCS37901Ax39")]
        [InlineData("TMG3992@39", "TMG39921Ax39")]
        [InlineData("TSL2581@39", "TSL2581x39")]
        [InlineData("TSL45313@39", "TSL45313x39")]
        [InlineData("TMD8800@39", "TMD8800x39")]
        public void ProbeNamesThePart(string part, string name)
        {
            bool opened;
            cDLS_Device_Mgr_App mgr = Scan("2=" + part, out opened);
            Assert.Equal(1, mgr.NumDevices);
            Assert.Equal(name, mgr.Devices[0].PartName);
            Assert.Equal(2, mgr.Devices[0].Port);
        }

        /// <summary>
        /// A board code in the evm entry replaces the port scan, so one device is listed even
        /// though two ports hold parts. Gesture3 gives address 0x39 and sets TI2CMux; AutoTester1
        /// gives "UNKNOWN" at address 0.
        /// </summary>
        [Theory]
        [InlineData("Gesture3", "Gesture3", 0x39)]
        [InlineData("AutoTester1", "UNKNOWN", 0)]
        public void BoardCodeListsOneDevice(string code, string name, int address)
        {
            bool opened;
            cDLS_Device_Mgr_App mgr = Scan("1=TMD2972@39;2=TSL2771@29;evm=HW=1," + code, out opened);
            Assert.Equal(1, mgr.NumDevices);
            Assert.Equal(name, mgr.Devices[0].PartName);
            Assert.Equal(address, mgr.Devices[0].Address);
            Assert.Equal(code == "Gesture3", mgr.Devices[0].Flags.TI2CMux);
        }

        // A sensor object adopts the board the main object opened, as every sensor screen does.
        [Fact]
        public void SecondObjectSharesTheOpenBoard()
        {
            bool opened;
            cDLS_Device_Mgr_App mgr = Scan("2=TSL2771@29", out opened);
            // The new object opens no board itself: Init_HID takes the EVM_ID of the board mgr
            // already opened, and Set_Device_ID points it at the part on port 2.
            cMB2_API_I2C dev = new cMB2_API_I2C();
            Assert.True(dev.MB2_API.Init_HID(mgr.MB2_API.MB2_HID.EVM_ID));
            dev.MB2_API.Set_Device_ID(mgr.Devices[0]);
            Assert.Equal("Lib Ver 1.0.14", dev.Get_FW_Version());
            // Writing 0xDB to register 0x01 and reading it back shows the exchange goes through
            // the shared board.
            dev.HAL_I2C_WriteRegByte(0x01, 0xDB);
            Assert.Equal(0xDB, dev.HAL_I2C_ReadRegByte(0x01));

            // With the board removed mid-test, the read returns 0 and the last I2C status turns
            // false.
            MB2Board.Configure(null);   // unplugged: the exchange fails instead of waiting on
            Assert.Equal(0, dev.HAL_I2C_ReadRegByte(0x01));
            Assert.False(dev.HAL_I2C_Get_Last_I2C_Status());
        }

        [Fact]
        public void NoBoardNothingListed()
        {
            bool opened;
            cDLS_Device_Mgr_App mgr = Scan(null, out opened);
            Assert.False(opened);
            Assert.Equal(0, mgr.NumDevices);
        }
    }
}
