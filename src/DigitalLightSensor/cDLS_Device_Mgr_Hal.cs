/*
 * Identifies which light-sensor part answers at MB2_API.Active_Device.Address by reading, and
 * briefly writing, its I2C registers, then stores a name string and one or more family flags on
 * MB2_API.Active_Device. Get_Part_Name wraps Get_Part_Name1, setting Command_MaskReg to 0x80 for
 * the probe and to 0xA0 afterwards. Get_Part_Name1 runs register tests in a fixed order and hands
 * the ID byte it has read to one Get_..._Name helper, whose result it returns. Most helpers build
 * the name from a family name, a digit chosen from the address and ID bits, a revision letter read
 * from a register, then 'x' and the address in hex.
 */
using System;
using System.Windows.Forms;

using lanvoVel.APIStructures;
using System.IO.Ports;

namespace DigitalLightSensor
{
    /// <summary>
    /// Inherits the raw and register-level I2C calls and Command_MaskReg from cMB2_API_I2C; most
    /// helpers read the target address from, and write their results into, MB2_API.Active_Device.
    /// </summary>
    public class cDLS_Device_Mgr_Hal : cMB2_API_I2C
    {
        /// <summary>
        /// The probe runs with Command_MaskReg at 0x80, and it is set to 0xA0 once Get_Part_Name1
        /// returns, whichever branch was taken, including branches that change Command_MaskReg
        /// themselves.
        /// </summary>
        public bool Get_Part_Name()
        {
            Command_MaskReg = (byte)0x80;
            bool Result = Get_Part_Name1();
            Command_MaskReg = (byte)0xA0;
            return Result;
        }

        /// <summary>
        /// Register addresses used by the probes; rENABLE and r4531ID are written during
        /// identification, and rID is written and then restored.
        /// </summary>
        static byte rENABLE = 0x00;
        static byte rREV = 0x11;
        static byte rID = 0x12;
        static byte rID2 = 0x1E;
        static byte rID3 = 0x1F;
        static byte r4531ID = 0x0A;

        /// <summary>
        /// Returns true once a helper has named the part, and false when nothing answers or the ID
        /// matches no pattern. This method itself sets "NoPart" on its three 0xFF checks; its other
        /// false returns do not touch PartName.
        /// </summary>
        public bool Get_Part_Name1()
        {   // Setup the Token input for a Part ID find.
            byte Temp;
            // Two raw writes with no register wrapper, then a raw read; only the byte read back
            // decides whether the TMD8800 test is tried.
            HAL_I2C_WriteRawByte(0x92);
            HAL_I2C_WriteRawByte(0x12);

            Temp = ReadRawByte();

            // An upper nibble of 0x70 (for example 0x72) tries the TMD8800 writability test first;
            // if that returns false, probing carries on with the checks below.
            if ((Temp & 0xF0) == 0x70)
            {
                if (Get_TMD8800_Part_Name(Temp)) return true;
            }
            // Saves the current rENABLE value so it can be put back after the test write. The
            // r4531ID value read here is overwritten before Temp is used again.
            byte tAddress = HAL_I2C_ReadRegByte(0x00);
            Temp = HAL_I2C_ReadRegByte(r4531ID);

            // Writes 0x0F to rENABLE and reads it back; the branches below test the readback, not
            // the written value, so a readback of 0x03 selects the TSL453x path.
            HAL_I2C_WriteRegByte(rENABLE, 0x0F);
            byte isTSL4531Addr = HAL_I2C_ReadRegByte(rENABLE);

            // Puts back the saved rENABLE value before any branch can return, so the test write
            // does not stay in the register.
            HAL_I2C_WriteRegByte(rENABLE, tAddress);

            // A readback of 0xFF is treated as no device at this address.
            if (isTSL4531Addr == 0xFF)
            {
                MB2_API.Active_Device.PartName = "NoPart";
                return false;
            }


            // Writes 0x00 to r4531ID and reads it back; this readback becomes the ID handed to
            // Get_TSL453xPart_Name, and the register is left at 0x00.
            HAL_I2C_WriteRegByte(r4531ID, 0x00);
            Temp = HAL_I2C_ReadRegByte(r4531ID);

            if (Temp == 0xFF)
            {
                MB2_API.Active_Device.PartName = "NoPart";
                return false;
            }
            // Only a readback of 0x03 from the rENABLE test selects the TSL453x family; any other
            // value goes on to the TCS3414 check.
            if (isTSL4531Addr == 0x03)
            {
                return Get_TSL453xPart_Name(Temp);
            }
            else
            {
                // TCS3414 is accepted only when register 0x04 has upper nibble 0x10 and register
                // 0x0F reads exactly 0x08; otherwise probing continues. tAddress is reused here as
                // a scratch byte.
                Temp = HAL_I2C_ReadRegByte(0x04);
                tAddress = HAL_I2C_ReadRegByte(0x0F);

                if (((Temp & 0xF0) == 0x10) && (tAddress == 0x08))
                {
                    return Get_TCS3414Part_Name(Temp);
                }
            }

            // With Command_MaskReg at 0x80 the byte from register 0x92 is read; it is the ID for
            // both the block below and the nibble table after it.
            Command_MaskReg = (byte)0x80;
            bool sGood = true;
            Temp = HAL_I2C_ReadRegByte(0x92);
            // If register 0xB2 returns the same byte as 0x92, sGood is false, the block is
            // skipped, and the nibble table further down classifies the 0x92 byte instead.
            if (Temp == HAL_I2C_ReadRegByte(0xB2)) sGood = false;

            if (sGood)
            {
                // The top six bits pick the family while the full eight-bit Temp is passed to the
                // helper. Example: 0x9C >> 2 = 0x27 goes to Get_TMG3992_Part_Name, and 0xB0 >> 2 =
                // 0x2C goes to Get_TMD2972Part_Name; a shifted value not listed returns false.
                int result = Temp >> 2;

                // Command_MaskReg is 0 while the chosen helper does its own reads (register 0x91
                // in the TCS3x9x, TMG3992 and TMD2972 helpers); Get_Part_Name sets it to 0xA0
                // after return.
                Command_MaskReg = 0;
                if (result == 0x21)
                {
                    return Get_TCS3x9xPart_Name(Temp);
                }
                else if (result == 0x24)
                {
                    return Get_TCS3x9xPart_Name(Temp);
                }
                else if (result == 0x25)
                {
                    return Get_TCS3x9xPart_Name(Temp);
                }
                else if ((result == 0x20) || (result == 0x26))
                {
                    return Get_CT821_Part_Name(Temp);
                }
                else if (result == 0x27)
                {
                    return Get_TMG3992_Part_Name(Temp);
                }
                else if (result == 0x2A)
                {
                    return Get_TMG3992_Part_Name(Temp);
                }
                else if (result == 0x2C)
                {
                    return Get_TMD2972Part_Name(Temp);
                }
                else return false;

            }

            // Reached only when 0x92 and 0xB2 gave the same byte; Command_MaskReg goes back to
            // 0xA0 and Temp still holds the 0x92 byte.
            Command_MaskReg = (byte)0xA0;
            if (Temp == 0xFF)
            {
                MB2_API.Active_Device.PartName = "NoPart";
                return false;
            }

            // The order of these tests matters because the patterns overlap: 0xF0-0xFE and
            // 0xAC-0xAF both have the top bit set and would otherwise be taken by the 0x80 test
            // below.
            if ((Temp & 0xF0) == 0xF0)
            {
                return Get_TCS3x7tPart_Name(Temp);
            }

            if ((Temp & 0xFC) == 0xAC)
            {
                return Get_Tarpon_Name(Temp);
            }

            // Any other byte with the top bit set (0x80-0xEF, apart from 0xAC-0xAF) goes to
            // Get_TSL258xPart_Name, which names the 0x80 and 0x90 upper nibbles.
            if ((Temp & 0x80) == 0x80)
            {
                return Get_TSL258xPart_Name(Temp);
            }


            // Upper nibble 0x70 also goes to the TSL258x helper, which separates CT819 from
            // TSL258x by reading rID2.
            if ((Temp & 0xF0) == 0x70)
            {
                return Get_TSL258xPart_Name(Temp);
            }

            // Upper nibbles 0x00 to 0x60 each map to one helper; 0x10 and 0x60 share
            // Get_TCS3x71Part_Name, which tells them apart by that same nibble.
            if ((Temp & 0xF0) == 0x20)
            {
                return Get_TMD2x71Part_Name(Temp);
            }

            if ((Temp & 0xF0) == 0x10)
            {
                return Get_TCS3x71Part_Name(Temp);
            }

            if ((Temp & 0xF0) == 0x00)
            {
                return Get_TSL2x71Part_Name(Temp);
            }

            if ((Temp & 0xF0) == 0x30)
            {
                return Get_TSL2x72Part_Name(Temp);
            }

            if ((Temp & 0xF0) == 0x40)
            {
                return Get_TCS3x72Part_Name(Temp);
            }

            if ((Temp & 0xF0) == 0x50)
            {
                return Get_Shark_Name(Temp);
            }

            if ((Temp & 0xF0) == 0x60)
            {
                return Get_TCS3x71Part_Name(Temp);
            }

            return false;
        }

        /// <summary>
        /// The base name comes from the address alone: 0x29, 0x39, 0x49 and 0x59 give TCS3413 to
        /// TCS3416. A revision letter from the ID's low nibble and the hex address follow, so ID
        /// 0x12 at 0x39 yields "TCS3414Cx39".
        /// </summary>
        public bool Get_TCS3414Part_Name(byte ID)
        {
            MB2_API.Active_Device.Flags.TCS3414 = true;

            if (MB2_API.Active_Device.Address == 0x29) MB2_API.Active_Device.PartName = "TCS3413";
            else
                if (MB2_API.Active_Device.Address == 0x39) MB2_API.Active_Device.PartName = "TCS3414";
                else
                    if (MB2_API.Active_Device.Address == 0x49) MB2_API.Active_Device.PartName = "TCS3415";
                    else
                        if (MB2_API.Active_Device.Address == 0x59) MB2_API.Active_Device.PartName = "TCS3416";

            // The letter is 'A' plus the low nibble, so 0x02 gives 'C' and 0x0F gives 'P'.
            int i = ID & 0x0F;
            char c = 'A';
            c += (char)i;

            MB2_API.Active_Device.PartName += c;

            // The address is appended as unpadded lowercase hex, e.g. "x39".
            MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + 'x' + MB2_API.Active_Device.Address.ToString("x");
            return true;
        }

        /// <summary>
        /// Base name TSL2591 plus one digit: at address 0x39 the digit is 3 when ID bits 0x09 are
        /// both set and 1 otherwise; at any other address it is 7 or 5. ToString("x2") pads the
        /// address to two hex digits, so ID 0x59 at 0x29 gives "TSL25917x29".
        /// </summary>
        public bool Get_Shark_Name(byte ID)
        {
            MB2_API.Active_Device.Flags.Shark = true;

            MB2_API.Active_Device.PartName = "TSL2591";
            if (MB2_API.Active_Device.Address == 0x39)
            {
                if ((ID & 0x09) == 0x09)
                    MB2_API.Active_Device.PartName += "3";
                else
                    MB2_API.Active_Device.PartName += "1";
            }
            else
            {
                if ((ID & 0x09) == 0x09)
                    MB2_API.Active_Device.PartName += "7";
                else
                    MB2_API.Active_Device.PartName += "5";
            }

            MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + 'x' + MB2_API.Active_Device.Address.ToString("x2");
            return true;
        }

        /// <summary>
        /// Sets a fixed name and flag with no address suffix, unlike the other helpers.
        /// </summary>
        public bool Get_Tarpon_Name(byte ID)
        {
            MB2_API.Active_Device.Flags.CT832 = true;
            MB2_API.Active_Device.PartName = "CT832";
            return true;
        }

        /// <summary>
        /// Uses the same address-digit rule as TSL2591, then a revision letter from register 0x91,
        /// then the two-digit hex address. Check_PartName is set true on every call.
        /// </summary>
        public bool Get_TMD2972Part_Name(byte ID)
        {
            MB2_API.Active_Device.Flags.TMD2972 = true;

            MB2_API.Active_Device.PartName = "TMD2972";
            if (MB2_API.Active_Device.Address == 0x39)
            {
                if ((ID & 0x09) == 0x09)
                    MB2_API.Active_Device.PartName += "3";
                else
                    MB2_API.Active_Device.PartName += "1";
            }
            else
            {
                if ((ID & 0x09) == 0x09)
                    MB2_API.Active_Device.PartName += "7";
                else
                    MB2_API.Active_Device.PartName += "5";
            }
            byte j = HAL_I2C_ReadRegByte(0x91);
            j &= 0x0F;
            // The letter comes from the low nibble of register 0x91, so its upper bits are
            // ignored; values 0-5 give A-F and 6-15 give '?'.
            if (j == 0) MB2_API.Active_Device.PartName += 'A';
            else if (j == 1) MB2_API.Active_Device.PartName += 'B';
            else if (j == 2) MB2_API.Active_Device.PartName += 'C';
            else if (j == 3) MB2_API.Active_Device.PartName += 'D';
            else if (j == 4) MB2_API.Active_Device.PartName += 'E';
            else if (j == 5) MB2_API.Active_Device.PartName += 'F';
            else MB2_API.Active_Device.PartName += '?';

            MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + 'x' + MB2_API.Active_Device.Address.ToString("x2");

            MB2_API.Active_Device.Flags.Check_PartName = true;
            return true;
        }


        /// <summary>
        /// ID bits 0x06 pick the variant: 0x04 gives TSL2571, 0x02 TSL2671, 0x00 TSL2771, and 0x06
        /// the placeholder "TSL2?7?" with the TSL2771 flag. Example: ID 0x09 at 0x39 with register
        /// 0x11 reading 0 gives "TSL27713Ax39".
        /// </summary>
        public bool Get_TSL2x71Part_Name(byte ID)
        {
            if ((ID & 0x06) == 0x04)
            {
                MB2_API.Active_Device.Flags.TSL2571 = true;

                MB2_API.Active_Device.PartName = "TSL2571";
                // Only this branch clears Check_PartName; the other variants leave it as it was.
                MB2_API.Active_Device.Flags.Check_PartName = false;
            }
            else
                if ((ID & 0x06) == 0x02)
                {
                    MB2_API.Active_Device.Flags.TSL2671 = true;

                    MB2_API.Active_Device.PartName = "TSL2671";
                }
                else
                    if ((ID & 0x06) == 0x00)
                    {
                        MB2_API.Active_Device.Flags.TSL2771 = true;
                        MB2_API.Active_Device.PartName = "TSL2771";
                    }
                    else
                    {
                        MB2_API.Active_Device.Flags.TSL2771 = true;
                        MB2_API.Active_Device.PartName = "TSL2?7?";
                    }
            // Address digit: with ID bits 0x09 both set it is 3 at address 0x39 and 7 elsewhere;
            // otherwise 1 at 0x39 and 5 elsewhere.
            if (MB2_API.Active_Device.Address == 0x39)
            {
                if ((ID & 0x09) == 0x09)
                    MB2_API.Active_Device.PartName += "3";
                else
                    MB2_API.Active_Device.PartName += "1";
            }
            else
            {
                if ((ID & 0x09) == 0x09)
                    MB2_API.Active_Device.PartName += "7";
                else
                    MB2_API.Active_Device.PartName += "5";
            }

            // Register 0x11 is compared as a whole byte, so only 0-5 give a letter A-F; any other
            // value, including one with upper bits set, gives '?'.
            byte j = HAL_I2C_ReadRegByte(0x11);
            switch (j)
            {
                case 0:
                    MB2_API.Active_Device.PartName += 'A';
                    break;
                case 1:
                    MB2_API.Active_Device.PartName += 'B';
                    break;
                case 2:
                    MB2_API.Active_Device.PartName += 'C';
                    break;
                case 3:
                    MB2_API.Active_Device.PartName += 'D';
                    break;
                case 4:
                    MB2_API.Active_Device.PartName += 'E';
                    break;
                case 5:
                    MB2_API.Active_Device.PartName += 'F';
                    break;
                default:
                    MB2_API.Active_Device.PartName += '?';
                    break;
            }

            // ToString("x") adds no padding, so an address below 0x10 would give a single hex
            // digit.
            MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + 'x' + MB2_API.Active_Device.Address.ToString("x");
            return true;
        }


        /// <summary>
        /// Names the 0x30 upper-nibble family with the same variant, digit and letter rules as
        /// Get_TSL2x71Part_Name, but sets Check_PartName true first; only the TSL2572 branch clears
        /// it.
        /// </summary>
        public bool Get_TSL2x72Part_Name(byte ID)
        {
            MB2_API.Active_Device.Flags.Check_PartName = true;

            if ((ID & 0x06) == 0x04)
            {
                MB2_API.Active_Device.Flags.TSL2572 = true;
                MB2_API.Active_Device.PartName = "TSL2572";
                MB2_API.Active_Device.Flags.Check_PartName = false;
            }
            else
                if ((ID & 0x06) == 0x02)
                {
                    MB2_API.Active_Device.Flags.TSL2672 = true;
                    MB2_API.Active_Device.PartName = "TSL2672";
                }
                else
                    if ((ID & 0x06) == 0x00)
                    {
                        MB2_API.Active_Device.Flags.TSL2772 = true;
                        MB2_API.Active_Device.PartName = "TSL2772";
                    }
                    else
                    {
                        MB2_API.Active_Device.Flags.TSL2772 = true;
                        MB2_API.Active_Device.PartName = "TSL2?7?";
                    }

            if (MB2_API.Active_Device.Address == 0x39)
            {
                if ((ID & 0x09) == 0x09)
                    MB2_API.Active_Device.PartName += "3";
                else
                    MB2_API.Active_Device.PartName += "1";
            }
            else
            {
                if ((ID & 0x09) == 0x09)
                    MB2_API.Active_Device.PartName += "7";
                else
                    MB2_API.Active_Device.PartName += "5";
            }

            byte j = HAL_I2C_ReadRegByte(0x11);
            switch (j)
            {
                case 0:
                    MB2_API.Active_Device.PartName += 'A';
                    break;
                case 1:
                    MB2_API.Active_Device.PartName += 'B';
                    break;
                case 2:
                    MB2_API.Active_Device.PartName += 'C';
                    break;
                case 3:
                    MB2_API.Active_Device.PartName += 'D';
                    break;
                case 4:
                    MB2_API.Active_Device.PartName += 'E';
                    break;
                case 5:
                    MB2_API.Active_Device.PartName += 'F';
                    break;
                default:
                    MB2_API.Active_Device.PartName += '?';
                    break;
            }

            MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + 'x' + MB2_API.Active_Device.Address.ToString("x");
            return true; ;
        }


        /// <summary>
        /// ID bits 0x06 of 0x04 give TMD2671, 0x00 TMD2771 and 0x06 "TMD2?7?"; the digit, revision
        /// letter and address follow the same rules as the TSL2x71 helper.
        /// </summary>
        public bool Get_TMD2x71Part_Name(byte ID)
        {
            if ((ID & 0x06) == 0x04)
            {
                MB2_API.Active_Device.Flags.TMD2671 = true;

                MB2_API.Active_Device.PartName = "TMD2671";
            }
            else
                if ((ID & 0x06) == 0x02) { }
                else
                    if ((ID & 0x06) == 0x00)
                    {
                        MB2_API.Active_Device.Flags.TMD2771 = true;

                        MB2_API.Active_Device.PartName = "TMD2771";
                    }
                    else
                    {
                        MB2_API.Active_Device.Flags.TMD2771 = true;
                        MB2_API.Active_Device.PartName = "TMD2?7?";
                    }

            if (MB2_API.Active_Device.Address == 0x39)
            {
                if ((ID & 0x09) == 0x09)
                    MB2_API.Active_Device.PartName += "3";
                else
                    MB2_API.Active_Device.PartName += "1";
            }
            else
            {
                if ((ID & 0x09) == 0x09)
                    MB2_API.Active_Device.PartName += "7";
                else
                    MB2_API.Active_Device.PartName += "5";
            }

            byte j = HAL_I2C_ReadRegByte(0x11);
            switch (j)
            {
                case 0:
                    MB2_API.Active_Device.PartName += 'A';
                    break;
                case 1:
                    MB2_API.Active_Device.PartName += 'B';
                    break;
                case 2:
                    MB2_API.Active_Device.PartName += 'C';
                    break;
                case 3:
                    MB2_API.Active_Device.PartName += 'D';
                    break;
                case 4:
                    MB2_API.Active_Device.PartName += 'E';
                    break;
                case 5:
                    MB2_API.Active_Device.PartName += 'F';
                    break;
                default:
                    MB2_API.Active_Device.PartName += '?';
                    break;
            }

            MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + 'x' + MB2_API.Active_Device.Address.ToString("x");
            return true;
        }


        /// <summary>
        /// Reached for ID bytes 0xF0-0xFE, since 0xFF is caught earlier. Register 0x11 must read
        /// exactly 0x0F to add "Test"; any other value adds '?'.
        /// </summary>
        public bool Get_TCS3x7tPart_Name(byte ID)
        {
            MB2_API.Active_Device.Flags.TCS3771t = true;

            MB2_API.Active_Device.PartName = "TCS3771";

            if (MB2_API.Active_Device.Address == 0x39)
            {
                if ((ID & 0x09) == 0x09)
                    MB2_API.Active_Device.PartName += "3";
                else
                    MB2_API.Active_Device.PartName += "1";
            }
            else
            {
                if ((ID & 0x09) == 0x09)
                    MB2_API.Active_Device.PartName += "7";
                else
                    MB2_API.Active_Device.PartName += "5";
            }

            byte j = HAL_I2C_ReadRegByte(0x11);
            if (j == 0x0F)
                MB2_API.Active_Device.PartName += "Test";
            else
                MB2_API.Active_Device.PartName += '?';

            MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + 'x' + MB2_API.Active_Device.Address.ToString("x");
            return true;
        }


        /// <summary>
        /// Serves two upper nibbles. 0x60 gives TMD3782; for 0x10, ID bits 0x0D all set give
        /// TCS3471, otherwise bits 0x06 clear give TCS3771, and anything else gives "TCS3?7?". The
        /// 0x0D test runs first, so ID 0x1D is TCS3471.
        /// </summary>
        public bool Get_TCS3x71Part_Name(byte ID)
        {
            if ((ID & 0xF0) == 0x60)
            {
                MB2_API.Active_Device.Flags.TMD3782 = true;

                MB2_API.Active_Device.PartName = "TMD3782";
            }
            else
                if ((ID & 0x0D) == 0x0D)
                {
                    MB2_API.Active_Device.Flags.TCS3471 = true;

                    MB2_API.Active_Device.PartName = "TCS3471";
                }
                else
                    if ((ID & 0x06) == 0x00)
                    {
                        MB2_API.Active_Device.Flags.TCS3771 = true;

                        MB2_API.Active_Device.PartName = "TCS3771";
                    }
                    else
                    {
                        MB2_API.Active_Device.Flags.TCS3771 = true;
                        MB2_API.Active_Device.PartName = "TCS3?7?";
                    }

            if (MB2_API.Active_Device.Address == 0x39)
            {
                if ((ID & 0x09) == 0x09)
                    MB2_API.Active_Device.PartName += "3";
                else
                    MB2_API.Active_Device.PartName += "1";
            }
            else
            {
                if ((ID & 0x09) == 0x09)
                    MB2_API.Active_Device.PartName += "7";
                else
                    MB2_API.Active_Device.PartName += "5";
            }


            // TMD3782 gets no revision letter; the flag set above is what skips the register 0x11
            // read.
            if (!MB2_API.Active_Device.Flags.TMD3782)
            {
                byte j = HAL_I2C_ReadRegByte(0x11);
                switch (j)
                {
                    case 0:
                        MB2_API.Active_Device.PartName += 'A';
                        break;
                    case 1:
                        MB2_API.Active_Device.PartName += 'B';
                        break;
                    case 2:
                        MB2_API.Active_Device.PartName += 'C';
                        break;
                    case 3:
                        MB2_API.Active_Device.PartName += 'D';
                        break;
                    case 4:
                        MB2_API.Active_Device.PartName += 'E';
                        break;
                    case 5:
                        MB2_API.Active_Device.PartName += 'F';
                        break;
                    default:
                        MB2_API.Active_Device.PartName += '?';
                        break;
                }
            }

            MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + 'x' + MB2_API.Active_Device.Address.ToString("x");
            return true;
        }


        /// <summary>
        /// Low nibble 0x0D or 0x04 gives TCS3472; otherwise ID bits 0x06 clear give TCS3772, else
        /// "TCS3?7?". Check_PartName is set true only at addresses other than 0x39 and is never
        /// cleared here.
        /// </summary>
        public bool Get_TCS3x72Part_Name(byte ID)
        {
            if (((ID & 0x0F) == 0x0D) || ((ID & 0x0F) == 0x04))
            {
                MB2_API.Active_Device.Flags.TCS3472 = true;

                MB2_API.Active_Device.PartName = "TCS3472";
            }
            else
                if ((ID & 0x06) == 0x00)
                {
                    MB2_API.Active_Device.Flags.TCS3772 = true;

                    MB2_API.Active_Device.PartName = "TCS3772";
                }
                else
                {
                    MB2_API.Active_Device.Flags.TCS3772 = true;
                    MB2_API.Active_Device.PartName = "TCS3?7?";
                }

            if (MB2_API.Active_Device.Address == 0x39)
            {
                if ((ID & 0x09) == 0x09)
                    MB2_API.Active_Device.PartName += "3";
                else
                    MB2_API.Active_Device.PartName += "1";
            }
            else
            {
                if ((ID & 0x09) == 0x09)
                {
                    MB2_API.Active_Device.PartName += "7";
                    MB2_API.Active_Device.Flags.Check_PartName = true;
                }
                else
                {
                    MB2_API.Active_Device.PartName += "5";
                    MB2_API.Active_Device.Flags.Check_PartName = true;
                }
            }


            byte j = HAL_I2C_ReadRegByte(0x11);
            switch (j)
            {
                case 0:
                    MB2_API.Active_Device.PartName += 'A';
                    break;
                case 1:
                    MB2_API.Active_Device.PartName += 'B';
                    break;
                case 2:
                    MB2_API.Active_Device.PartName += 'C';
                    break;
                case 3:
                    MB2_API.Active_Device.PartName += 'D';
                    break;
                case 4:
                    MB2_API.Active_Device.PartName += 'E';
                    break;
                case 5:
                    MB2_API.Active_Device.PartName += 'F';
                    break;
                default:
                    MB2_API.Active_Device.PartName += '?';
                    break;
            }

            MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + 'x' + MB2_API.Active_Device.Address.ToString("x");
            return true;
        }



        /// <summary>
        /// Called when ID &gt;&gt; 2 is 0x21, 0x24 or 0x25. Example: ID 0x84 at 0x39 with register
        /// 0x91 = 0x20 gives prefix "TCS" (bit 0x10 clear), family "3790" (0x20 &gt;&gt; 5 = 1),
        /// digit "1" (ID bit 0x01 clear) and letter "A", so "TCS37901Ax39".
        /// </summary>
        public bool Get_TCS3x9xPart_Name(byte ID)
        {
            byte Device;
            Device = HAL_I2C_ReadRegByte(0x91);

            // TCS3790 is set first and cleared again for TCS3400 and the 3490 family, which set
            // their own flags.
            MB2_API.Active_Device.Flags.TCS3790 = true;

            int Temp = ID >> 2;
            if (Temp == 0x25)
                MB2_API.Active_Device.PartName = "TMG";
            else
                if (Temp == 0x21)
                {
                    if ((Device & 0x10) > 0)
                        MB2_API.Active_Device.PartName = "TMD";
                    else
                        MB2_API.Active_Device.PartName = "TCS";
                }
                else
                    if (Temp == 0x24)
                    {
                        MB2_API.Active_Device.PartName = "TCS3400";
                        MB2_API.Active_Device.Flags.TCS3400 = true;
                        MB2_API.Active_Device.Flags.TCS3790 = false;
                    }
                    else
                    {
                        MB2_API.Active_Device.PartName = "???";
                    }
            // Check_PartName starts false here and is set again only by family 0 or a non-0x39
            // address.
            MB2_API.Active_Device.Flags.Check_PartName = false;

            // Only the three-character prefixes, including "???", are shorter than seven, so
            // "TCS3400" keeps its full name and skips the family number.
            if (MB2_API.Active_Device.PartName.Length < 7)
            {
                // Device >> 5 is 0-7 for a byte, so the default label is reached only as case 7.
                switch (Device >> 5)
                {
                    case 0: MB2_API.Active_Device.PartName += "3990"; MB2_API.Active_Device.Flags.Check_PartName = true; break;
                    case 1: MB2_API.Active_Device.PartName += "3790"; break;
                    case 2: MB2_API.Active_Device.PartName += "3390"; break;
                    case 3: MB2_API.Active_Device.PartName += "3490"; MB2_API.Active_Device.Flags.TCS3490 = true; MB2_API.Active_Device.Flags.TCS3790 = false; break;
                    case 4: MB2_API.Active_Device.PartName += "3890"; break;
                    case 5: MB2_API.Active_Device.PartName += "3690"; break;
                    case 6: MB2_API.Active_Device.PartName += "3290"; break;
                    case 7:
                    default: MB2_API.Active_Device.PartName += "3xxx"; break;
                }
            }

            // Only ID bit 0x01 picks the digit here, not bits 0x09. At addresses other than 0x39,
            // Check_PartName becomes true unless the part is a TCS3400.
            if (MB2_API.Active_Device.Address == 0x39)
            {
                if ((ID & 0x01) == 0x01)
                    MB2_API.Active_Device.PartName += "3";
                else
                    MB2_API.Active_Device.PartName += "1";
            }
            else
            {
                if ((ID & 0x01) == 0x01)
                {
                    MB2_API.Active_Device.PartName += "7";
                    if (!MB2_API.Active_Device.Flags.TCS3400) MB2_API.Active_Device.Flags.Check_PartName = true;

                }
                else
                {
                    MB2_API.Active_Device.PartName += "5";
                    if (!MB2_API.Active_Device.Flags.TCS3400) MB2_API.Active_Device.Flags.Check_PartName = true;
                }
            }

            // Low nibble of register 0x91: 0-5 give A-F, and 6-15 give 'Z'.
            int tVersion = Device & 0x0F;

            if (tVersion == 0x00)
                MB2_API.Active_Device.PartName += 'A';
            else
            {
                if (tVersion == 0x01)
                    MB2_API.Active_Device.PartName += 'B';
                else
                    if (tVersion == 0x02)
                        MB2_API.Active_Device.PartName += 'C';
                    else
                        if (tVersion == 0x03)
                            MB2_API.Active_Device.PartName += 'D';
                        else
                            if (tVersion == 0x04)
                                MB2_API.Active_Device.PartName += 'E';
                            else
                                if (tVersion == 0x05)
                                    MB2_API.Active_Device.PartName += 'F';
                                else
                                    MB2_API.Active_Device.PartName += 'Z';
            }

            MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + 'x' + MB2_API.Active_Device.Address.ToString("x");
            return true;
        }



        /// <summary>
        /// Called when ID &gt;&gt; 2 is 0x27 (TMG3992) or 0x2A (TMG3993). The digit comes from ID
        /// bit 0x01 and the letter from register 0x91; for example 0x91 = 0x09 gives letter 'B'
        /// (low three bits 1) plus "WA" (bit 0x08 set).
        /// </summary>
        public bool Get_TMG3992_Part_Name(byte ID)
        {
            byte Version;
            int Device;
            Version = HAL_I2C_ReadRegByte(0x91);
            int Temp = ID >> 2;

            MB2_API.Active_Device.Flags.TMG3992 = true;

            if (Temp == 0x27)
                MB2_API.Active_Device.PartName = "TMG3992";
            else
                MB2_API.Active_Device.PartName = "TMG3993";

            if (MB2_API.Active_Device.Address == 0x39)
            {
                if ((ID & 0x01) == 0x01)
                    MB2_API.Active_Device.PartName += "3";
                else
                    MB2_API.Active_Device.PartName += "1";
            }
            else
            {
                if ((ID & 0x01) == 0x01)
                {
                    MB2_API.Active_Device.PartName += "7";
                    MB2_API.Active_Device.Flags.Check_PartName = true;

                }
                else
                {
                    MB2_API.Active_Device.PartName += "5";
                    MB2_API.Active_Device.Flags.Check_PartName = true;
                }
            }
            // Masked to three bits, so each value 0-7 has a letter from A to H.
            Device = Version & 0x07;
            if (Device == 0x00)
                MB2_API.Active_Device.PartName += 'A';
            else
            {
                if (Device == 0x01)
                    MB2_API.Active_Device.PartName += 'B';
                else
                    if (Device == 0x02)
                        MB2_API.Active_Device.PartName += 'C';
                    else
                        if (Device == 0x03)
                            MB2_API.Active_Device.PartName += 'D';
                        else
                            if (Device == 0x04)
                                MB2_API.Active_Device.PartName += 'E';
                            else
                                if (Device == 0x05)
                                    MB2_API.Active_Device.PartName += 'F';
                                else
                                    if (Device == 0x06)
                                        MB2_API.Active_Device.PartName += 'G';
                                    else
                                        if (Device == 0x07)
                                            MB2_API.Active_Device.PartName += 'H';
                                        else
                                            MB2_API.Active_Device.PartName += '?';
            }
            if ((Version & 0x08) == 0x08)
                MB2_API.Active_Device.PartName += "WA";

            MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + 'x' + MB2_API.Active_Device.Address.ToString("x");
            return true;
        }

        /// <summary>
        /// Uses rID2 and rID3 to split the families: upper nibble 0x80 is TSL2580; 0x90 goes by
        /// rID2's upper nibble (0x70 TSL2583, 0x40 TSL2581, 0xF0 one of the CT parts); 0x70 is
        /// CT819 when rID2's upper nibble is 0xF0, else TSL258x.
        /// </summary>
        public bool Get_TSL258xPart_Name(byte ID)
        {
            byte TSL258x = ID;
            byte TSL258x_2 = HAL_I2C_ReadRegByte(rID2);
            byte TSL258x_3 = HAL_I2C_ReadRegByte(rID3);

            if ((TSL258x & 0xF0) == 0x80)
                MB2_API.Active_Device.PartName = "TSL2580";
            else
            {
                if ((TSL258x & 0xF0) == 0x90)
                {
                    if ((TSL258x_2 & 0xF0) == 0x70)
                        MB2_API.Active_Device.PartName = "TSL2583";
                    else
                        if ((TSL258x_2 & 0xF0) == 0x40)
                            MB2_API.Active_Device.PartName = "TSL2581";
                        else
                            if ((TSL258x_2 & 0xF0) == 0xF0)
                            {
                                // "CT???" is kept unless the ID low nibble and rID3 or rID2 match
                                // a listed part: low nibble 0x02 with rID3 = 0xC0 gives CT814 and
                                // 0x80 gives CT810; low nibble 0x03 with rID2 bits 0x30 clear
                                // gives CT809 and both set gives CT817.
                                MB2_API.Active_Device.PartName = "CT???";
                                MB2_API.Active_Device.Flags.Check_PartName = true;

                                if ((TSL258x & 0x0F) == 0x02)
                                {
                                    if (TSL258x_3 == 0xC0) MB2_API.Active_Device.PartName = "CT814";
                                    if (TSL258x_3 == 0x80) MB2_API.Active_Device.PartName = "CT810";
                                }
                                else
                                    if ((TSL258x & 0x0F) == 0x03)
                                    {
                                        if ((TSL258x_2 & 0x30) == 0x00)
                                            MB2_API.Active_Device.PartName = "CT809";
                                        else
                                            if ((TSL258x_2 & 0x30) == 0x30)
                                                MB2_API.Active_Device.PartName = "CT817";
                                    }
                            }
                }
                else
                {
                    if ((TSL258x & 0xF0) == 0x70)
                        if ((TSL258x_2 & 0xF0) == 0xF0)
                        {
                            MB2_API.Active_Device.PartName = "CT819";
                            MB2_API.Active_Device.Flags.Check_PartName = true;
                        }
                        else
                            MB2_API.Active_Device.PartName = "TSL258x";
                }
            }

            // Only addresses 0x29, 0x39 and 0x49 get a suffix; any other address leaves the name
            // without one.
            string pAdder = "";
            if (MB2_API.Active_Device.Address == 0x29) pAdder = "x29";
            if (MB2_API.Active_Device.Address == 0x39) pAdder = "x39";
            if (MB2_API.Active_Device.Address == 0x49) pAdder = "x49";
            MB2_API.Active_Device.PartName += pAdder;




            // TSL2581 is flagged for every name this helper produces, including TSL2580 and the CT
            // names.
            MB2_API.Active_Device.Flags.TSL2581 = true;
            return true;
        }

        /// <summary>
        /// Called when ID &gt;&gt; 2 is 0x20 or 0x26; the ID is not looked at again, and
        /// Check_PartName is set true.
        /// </summary>
        public bool Get_CT821_Part_Name(byte ID)
        {

            MB2_API.Active_Device.PartName = "CT821";
            string pAdder = "";
            if (MB2_API.Active_Device.Address == 0x29) pAdder = "x29";
            if (MB2_API.Active_Device.Address == 0x39) pAdder = "x39";
            if (MB2_API.Active_Device.Address == 0x49) pAdder = "x49";
            MB2_API.Active_Device.PartName += pAdder;

            MB2_API.Active_Device.Flags.CT821 = true;
            MB2_API.Active_Device.Flags.Check_PartName = true;

            return true;
        }

        /// <summary>
        /// Writability test on rID: read it, write its bitwise complement, read again, then restore
        /// the original. If both reads match, the write did not take, and false lets Get_Part_Name1
        /// keep probing. Example: 0x75 read, 0x8A written; reading 0x8A back names the part
        /// TMD8800.
        /// </summary>
        public bool Get_TMD8800_Part_Name(byte ID)
        {
            byte TMD8800 = ID;
            byte TMD8800t = HAL_I2C_ReadRegByte(rID);
            HAL_I2C_WriteRegByte(rID, (byte)~TMD8800t);
            byte TMD8800b = HAL_I2C_ReadRegByte(rID);
            HAL_I2C_WriteRegByte(rID, TMD8800t);

            if (TMD8800t == TMD8800b) return false;

            MB2_API.Active_Device.PartName = "TMD8800";

            string pAdder = "";
            if (MB2_API.Active_Device.Address == 0x29) pAdder = "x29";
            if (MB2_API.Active_Device.Address == 0x39) pAdder = "x39";
            if (MB2_API.Active_Device.Address == 0x49) pAdder = "x49";
            MB2_API.Active_Device.PartName += pAdder;

            MB2_API.Active_Device.Flags.TMD8800 = true;

            return true;

        }
        private string Ask_2581_CT()
        {

            DialogResult Result = MessageBox.Show("Is this a CT809?", "Check CT#", MessageBoxButtons.YesNo);
            if (Result == DialogResult.Yes) return "CT809";

            Result = MessageBox.Show("Is this a CT810?", "Check CT#", MessageBoxButtons.YesNo);
            if (Result == DialogResult.Yes) return "CT810";

            Result = MessageBox.Show("Is this a CT814?", "Check CT#", MessageBoxButtons.YesNo);
            if (Result == DialogResult.Yes) return "CT814";

            Result = MessageBox.Show("Is this a CT817?", "Check CT#", MessageBoxButtons.YesNo);
            if (Result == DialogResult.Yes) return "CT817";

            return "CT???";
        }
        /// <summary>
        /// ID is the readback of r4531ID after 0x00 was written to it. The TSL4531 flag is set even
        /// when ID is 0xFF and false is returned.
        /// </summary>
        public bool Get_TSL453xPart_Name(byte ID)
        {
            MB2_API.Active_Device.Flags.TSL4531 = true;

            if (ID == 0xFF)
            {
                MB2_API.Active_Device.PartName = "NoPart";
                return false;
            }

            // The placeholder stays unless the ID's upper nibble is 0x80, 0x90, 0xA0 or 0xB0; each
            // test compares the whole nibble, so at most one full name, including its address
            // text, replaces it.
            MB2_API.Active_Device.PartName = "TSL453??x??";

            if ((ID & 0xF0) == 0x80) MB2_API.Active_Device.PartName = "TSL45317x29";
            if ((ID & 0xF0) == 0x90) MB2_API.Active_Device.PartName = "TSL45313x39";
            if ((ID & 0xF0) == 0xa0) MB2_API.Active_Device.PartName = "TSL45315x29";
            if ((ID & 0xF0) == 0xb0) MB2_API.Active_Device.PartName = "TSL45311x39";
            return true;
        }
    }

}
