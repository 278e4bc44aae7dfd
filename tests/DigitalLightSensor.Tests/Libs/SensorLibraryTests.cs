/*
 * Drives each screenless sensor library against the emulated MB2 board. The shared Open helper
 * configures the board from a setting string and opens the EVM through a device manager. It then
 * hands the library the EVM ID and a sensor ID, either built from the given port and address or
 * copied from the board's scan. Each test sets the part up, reads data, changes the emulated light
 * through MB2Board.Current and checks how the readings scale. Several tests then log samples and
 * turn the log into comma-separated rows whose first row names the fields. The Board collection
 * runs these tests one at a time, because they share MB2Board.Current.
 */
using System;
using System.Collections;
using System.Linq;
using lanvoVel.APIStructures;
using Stubs.Board;
using Xunit;

namespace DigitalLightSensor.Tests
{
    /// <summary>The sensor libraries without a screen, each on the emulated MB2: set the part up,
    /// read its data, log samples and turn the log into text rows.</summary>
    [Collection("Board")]
    public class SensorLibraryTests
    {
        /// <summary>Opens the board of the setting and hands the library the EVM and the part, as a
        /// sensor screen does; a part the scan finds is taken from the scan.</summary>
        private static T Open<T>(T app, string setting, byte port, byte address) where T : cMB2_API_I2C
        {
            // The board is configured before the manager opens the EVM, so the EVM and its scan
            // see the parts this setting declares.
            MB2Board.Configure(setting);
            cDLS_Device_Mgr_App mgr = new cDLS_Device_Mgr_App();
            Assert.True(mgr.Open_HID_EVM(IntPtr.Zero));
            sSensor_ID id = new sSensor_ID();
            // Address 0 means the part comes from the scan. The helper requires exactly one device
            // to be found and copies its ID, so a setting that declares two parts fails here.
            if (address == 0)
            {
                Assert.Equal(1, mgr.Find_HID_Devices());
                id = mgr.Devices[0];
            }
            // The port is always overwritten, even for a scanned part. A non-zero address replaces
            // the scanned one, while address 0 keeps the address the scan reported.
            id.Port = port;
            if (address != 0) id.Address = address;
            // The library gets its own API object, pointed at the manager's EVM ID first and given
            // the sensor ID second.
            app.MB2_API.Init_HID(mgr.MB2_API.MB2_HID.EVM_ID);
            app.MB2_API.Set_Device_ID(id);
            return app;
        }

        /// <summary>
        /// Splits a row on every comma, quoted or not, so a quoted field such as "a,b" becomes two
        /// pieces. Column indices stay valid only in front of such a field.
        /// </summary>
        private static string[] Fields(object row) { return ((string)row).Split(','); }

        [Fact]
        public void CM3231_ReadsLuxAndLogsRows()
        {
            cCM3231_App app = Open(new cCM3231_App(), "1=CM3231@10;lux=250", 1, 0x10);
            app.Init(false, 1.0, 100);
            // The reading must fall within one lux of the board's 250.
            Assert.InRange(app.Read_Lux(), 249, 251);
            app.Log_Data(0, "a", "b", "dark");
            // With the board's light doubled to 500 and high sensitivity on, the lux reading still
            // tracks the board, while the raw count is checked as an exact value.
            MB2Board.Current.Lux = 500;
            app.Set_HiSense(true);
            Assert.InRange(app.Read_Lux(), 499, 501);
            Assert.Equal(6666, app.Device.Data);
            app.Log_Data(1, "a,b", "", "bright");

            ArrayList rows = new ArrayList();
            // Filtering on the label "bright" with two samples logged gives the header plus one
            // row; the "dark" sample is left out.
            app.Data_to_Text("bright", 2, ref rows);
            Assert.Equal(2, rows.Count);
            // Takes column 0 and columns 4 to 7. The quoted text fields come last, so the comma
            // inside "a,b" cannot shift these indices.
            Assert.Equal(new[] { "1", "100", "1", "2", "6666" }, Fields(rows[1]).Where((f, i) => i == 0 || (i >= 4 && i <= 7)));
            // Text fields are written quoted, the empty one included, while the last label is
            // written bare.
            Assert.EndsWith("\"a,b\",\"\",bright", (string)rows[1]);
        }

        [Fact]
        public void CM3231_TimeSweepStepsThroughEveryTimeThenWraps()
        {
            cCM3231_App app = Open(new cCM3231_App(), "1=CM3231@10;lux=100", 1, 0x10);
            // Next_FT_IT(false) returns false while there is a next time and true once the sweep
            // wraps. The loop therefore records every time except the starting 800.
            app.Init(false, 0.5, 800);
            System.Collections.Generic.List<uint> times = new System.Collections.Generic.List<uint>();
            while (!app.Next_FT_IT(false))
            {
                times.Add(app.Device.FT_ITms);
                Assert.InRange(app.Read_Lux(), 99, 101);
            }
            // Seven times are visited in falling order, each with a read within one lux of 100.
            // After the wrap the time is back at the 800 it started from.
            Assert.Equal(new uint[] { 400, 266, 200, 133, 100, 80, 66 }, times);
            Assert.Equal(800u, app.Device.FT_ITms);
        }

        [Fact]
        public void CM36651_ReadsColourAndProximityAndLogsRows()
        {
            cCM36651_App app = Open(new cCM36651_App(), "2=CM36651@18;lux=250;distance=40", 2, 0x18);
            app.Init(false, 1, 100);
            app.Get_Data();
            Assert.InRange(app.Device.Lux, 245, 255);
            Assert.True(app.Device.DataR > 0 && app.Device.DataB > 0 && app.Device.DataPS > 0);
            app.Log_Data(0, "", "", "t");

            // The filtered export's header names each field of its rows.
            ArrayList rows = new ArrayList();
            // Filters on label "t" with one sample logged.
            app.Data_to_Text("t", 1, ref rows);
            // The header row carries one field more than a data row, so columns are found by name
            // through the header rather than by position.
            Assert.Equal(Fields(rows[0]).Length - 1, Fields(rows[1]).Length);
            Assert.Equal(app.Device.DataW.ToString(), Fields(rows[1])[Array.IndexOf(Fields(rows[0]), "DataW")]);
        }

        [Fact]
        public void CM36653_ReadsColourAndProximityAndLogsRows()
        {
            cCM36653_App app = Open(new cCM36653_App(), "3=CM36653@60;lux=250;distance=40", 3, 0x60);
            // This part is set up with Reset instead of Init before its first read.
            app.Reset();
            app.Get_Data();
            Assert.InRange(app.Device.Lux, 245, 255);
            Assert.True(app.Device.DataPS > 0);
            // After Set_CS_SD(1) and a CS read, DataW is 0 and the exported CS_SD column holds the
            // 1.
            app.Set_CS_SD(1);
            app.Get_CS_Data();
            Assert.Equal(0, app.Device.DataW);
            app.Log_Data(0, "x", "y", "t");

            ArrayList rows = new ArrayList();
            // This Data_to_Text overload takes no label filter, only the sample count.
            app.Data_to_Text(1, ref rows);
            Assert.Equal(2, rows.Count);
            Assert.Equal("1", Fields(rows[1])[Array.IndexOf(Fields(rows[0]), "CS_SD")]);
        }

        [Fact]
        public void STK3311_PollsAlsAndProximityAndLogsRows()
        {
            cSTK3311_App app = Open(new cSTK3311_App(), "1=STK3311@48;lux=100;distance=40", 1, 0x48);
            app.Reset();
            app.Set_EN_ALS(1);
            app.Set_EN_PS(1);
            app.Poll_Device();
            // The first ALS count is kept, so the count after the light doubles can be checked as
            // twice it, within one count.
            int als = app.Device.DATA_ALS;
            Assert.True(als > 0 && app.Device.DATA_PS > 0 && app.Device.FLG_ALSDR == 1);
            app.Log_Data(0, "", "", "t");
            MB2Board.Current.Lux = 200;
            app.Poll_Device();
            Assert.InRange(app.Device.DATA_ALS, 2 * als - 1, 2 * als + 1);
            app.Log_Data(1, "", "", "t");

            ArrayList rows = new ArrayList();
            app.Data_to_Text("t", 2, ref rows);
            // The export holds the header plus the two logged samples.
            Assert.Equal(3, rows.Count);
            int col = Array.IndexOf(Fields(rows[0]), "DATA_ALS");
            Assert.Equal(new[] { als.ToString(), app.Device.DATA_ALS.ToString() }, new[] { Fields(rows[1])[col], Fields(rows[2])[col] });
        }

        [Fact]
        public void Shark_FoundByTheScanReadsLightAndLogsRows()
        {
            // Address 0, so the TSL2591 on port 2 is taken from the scan, which marks it with the
            // Shark flag.
            cShark_APP app = Open(new cShark_APP(), "2=TSL2591@29;lux=250", 2, 0);
            Assert.True(app.MB2_API.Active_Device.Flags.Shark);
            app.Init_Sensor_Min();
            app.Set_ALS_xGain(24);
            app.Poll_Light();
            // At 250 lx with gain 24 the counts are exact, and 7500 / 30000 gives the 0.250 found
            // in the Ratio column.
            Assert.Equal(30000, app.Device.C0DATA);
            Assert.Equal(7500, app.Device.C1DATA);
            app.Log_Data(0, "", "", "t");

            ArrayList rows = new ArrayList();
            app.ALS_Data_to_Text(1, ref rows);
            string[] head = Fields(rows[0]), row = Fields(rows[1]);
            Assert.Equal(app.Get_PartName(), row[1]);
            Assert.Equal("0.250", row[Array.IndexOf(head, "Ratio")]);
            // Columns 11, 12, 15 and 16 are checked by fixed position.
            Assert.Equal(new[] { "24", "100.0", "30000", "7500" }, new[] { row[11], row[12], row[15], row[16] });
        }

        [Fact]
        public void Shark_AutoGainStepsUpInDimLightAndDownNearSaturation()
        {
            cShark_APP app = Open(new cShark_APP(), "2=TSL2591@29;lux=10", 2, 0);
            app.Init_Sensor_Min();
            app.m_AutoGainALS = true;
            // At 10 lx the first poll with auto gain raises the gain to 24, and the second poll
            // holds it there. At 1000 lx a single poll drops it back to 1.
            app.Poll_Light();
            Assert.Equal(24u, app.Device.ALS_xGain);
            app.Poll_Light();
            Assert.Equal(24u, app.Device.ALS_xGain);
            MB2Board.Current.Lux = 1000;
            app.Poll_Light();
            Assert.Equal(1u, app.Device.ALS_xGain);
        }

        [Fact]
        public void Shark_InitTakesTheCycleTimeOfThePoweredPart()
        {
            cShark_APP app = Open(new cShark_APP(), "2=TSL2591@29;lux=250", 2, 0);
            // Init reads m_TotalTime from the part on the board: 100.0 for this TSL2591, against
            // 12.0 for the TCS3414 below.
            app.Init_Sensor_Min();
            Assert.Equal(100.0, app.m_TotalTime);
        }

        [Fact]
        public void TCS3414_FoundByTheScanReadsColourAndLogsRows()
        {
            cTCS3414_APP app = Open(new cTCS3414_APP(), "1=TCS3414@39;lux=250", 1, 0);
            Assert.True(app.MB2_API.Active_Device.Flags.TCS3414);
            Assert.Equal("TCS3414Ax39", app.Get_PartName());
            app.Init_Sensor_Min();
            Assert.Equal(12.0, app.m_TotalTime);
            // Read_Light reports success, and all four channel counts at 250 lx are exact.
            Assert.True(app.Read_Light());
            Assert.Equal(new ushort[] { 300, 105, 90, 75 }, new[] { app.Device.Clear, app.Device.Green, app.Device.Red, app.Device.Blue });
            app.Log_Data(0, "", "", "t");

            ArrayList rows = new ArrayList();
            app.Full_Log_to_Text(1, ref rows);
            Assert.Equal(2, rows.Count);
            Assert.Equal("300", Fields(rows[1])[Array.IndexOf(Fields(rows[0]), "Clear")]);
        }

        [Fact]
        public void LTV_SamplesTheAtoD()
        {
            // There is no I2C address here. The setting lists LTV and TSL257 in port 1's EEPROM,
            // the scan flags the device as TSL12S, and the scanned address is kept.
            cLTV_APP app = Open(new cLTV_APP(), "eeprom1=LTV,TSL257;lux=100", 1, 0);
            Assert.True(app.MB2_API.Active_Device.Flags.TSL12S);
            app.Init_Sensor_Min();
            int res = 0;
            // The default resolution is 8 bits. At 100 lx each of the 100 samples reads 200, so
            // the mean is 200.0 and the deviation 0.0.
            Assert.True(app.Get_AtoD_Resolution(ref res));
            Assert.Equal(8, res);
            app.Start_AtoD();
            ushort[] data = new ushort[100];
            Assert.Equal(100, app.ReadData(100, data));
            app.Stop_AtoD();

            // The statistics structure is filled by hand, using LINQ's Average and the StdDev
            // extension.
            cLTV_APP.LTVSampleData stats = new cLTV_APP.LTVSampleData();
            stats.Data = data.Select(d => (double)d).ToArray();
            stats.Count = stats.Data.Length;
            stats.Average = stats.Data.Average();
            stats.StdDev = stats.Data.StdDev();
            Assert.Equal(200.0, stats.Average);
            Assert.Equal(0.0, stats.StdDev);
        }

        [Fact]
        public void LTV_TenBitSamplesComeAsTwoBytes()
        {
            cLTV_APP app = Open(new cLTV_APP(), "eeprom1=LTV,TSL257;lux=300", 1, 0);
            app.Init_Sensor_Min();
            app.Set_AtoD_Resolution(10);
            app.Start_AtoD();
            ushort[] data = new ushort[30];
            // At 10 bits and 300 lx, asking for 30 samples still returns 30 values, each 600, so
            // the two bytes of each sample come back joined into one ushort.
            Assert.Equal(30, app.ReadData(30, data));
            Assert.All(data, d => Assert.Equal(600, d));
        }

        [Fact]
        public void EVM2_SwitchesTheBoardLed()
        {
            cEVM2_APP app = Open(new cEVM2_APP(), "fw=1.0.13", 1, 0x39);
            var seen = new System.Collections.Generic.List<string>();
            // Every GPIO write is recorded as port.bit=level. Turning the LED on and then off
            // drives port 4 bit 4 high, then low.
            MB2Board.Current.GpioWritten += (port, bit, level) => seen.Add(port + "." + bit + "=" + level);
            app.LedState(true);
            app.LedState(false);
            Assert.Equal(new[] { "4.4=True", "4.4=False" }, seen);
        }
    }
}
