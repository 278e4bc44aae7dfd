using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Windows.Forms;


namespace DigitalLightSensor
{
    /// <summary>
    /// Builds hexadecimal register patterns for UPC-A, UPC-E and Code 39 barcodes and for Pronto
    /// infrared codes, decodes such patterns back into characters, and picks carrier and bit-time
    /// register values. Every bit stream is held as a string of '0' and '1' characters, and every
    /// byte as a two-character hex string. Only the public members that fill the ref IsValid and
    /// ref message arguments report errors that way. Some helpers report input errors through a
    /// MessageBox instead, so they need a UI thread.
    /// </summary>
    public class cBarcode
    {

        /// <summary>
        /// These fields exist only so getISLENfromCode_code39 has something to pass by ref. Every
        /// generator has ref parameters with the same names, which shadow these fields inside the
        /// method.
        /// </summary>
        private string message = "";
        private bool IsValid = true;

        #region UPC
        //------------------------------------------------------------------------
        // Generate UPC barcodes
        //------------------------------------------------------------------------

        //This function returns a string array in Register Format (base 16) needed to draw a UPC barcode in the RAM of the Scorpion-4 IR sensor or display.
        //  The registers are nibble wide using only the four lower bit of each register for the bar code bit pattern.  The 4-bit patern is reveresed then written to the RAM.

        //The Scorpion 3 IR mocule uses a 1248 Hz modulation frequency so the resolution of
        //  each IR data code is 801 us per bit.  The total compltete barcode is divided into three sections and
        //  in the mildle of each section a center guard bar pattern must be inserted to make the 
        //  barcode readable by standard barcode scanners.

        //Below are three class member functions that return a string the represents the bit pattern for the different barcode patterns:

        //Guard Bars: (left and right side) Bit pattern: 1010001110101110101110101 must be represented in the 16-bit registers of the IR device.
        //Center Guard Bars" Bit Pattern: 0101010
        //Left:        0001101 0011001 0010011 0111101 0100011 0110001 0101111 0111011 0110111 0001011
        //Right:       1110010 1100110 1101100 1000010 1011100 1001110 1010000 1000100 1001000 1110100



        public string[] generate__Scorpion4_RegisterBitPattern_UPC_A_fromNumericalDigits(string digits, bool addQuietZone, bool invertForIRbeam, bool forceResultToBe16Bytes, ref bool IsValid, ref string message)
        {
            //Note: the function returns an array of bytes in a hex (base 16) string format for easy LIJDotNet downloads. Messages and error handled by the function are placed in referenced arguments reference by callers.

            string graphBitstream_base2 = "";

            //Start with left quiet zone if not forced low for Inverted IR beam data
            if (addQuietZone) graphBitstream_base2 += quiteZoneBitpattern_UPC_A("LEFT", invertForIRbeam);

            //Add left side Guard Bars
            graphBitstream_base2 += guardBarsBitpattern_UPC_A(invertForIRbeam);

            // Anything shorter than 11 digits is rejected before the length branches, so the 7-
            // and 8-digit branches below are only reachable with input of at least 11 digits.
            if (digits.Length < 11)
            {
                MessageBox.Show("Invalid barcode length. Length must be 11 or 12 digits long.");
                return null;
            }

            string checkDigit_base10 = "";

            // With 11 digits, the check digit is computed and appended, and message reports that
            // it was added.
            if (digits.Length == 11)
            {
                checkDigit_base10 = this.calculate_12thDigit_UCP_A(digits); //assume 11 digits are valid and the check digit is all that is needed 0 calculate barcode
                digits += checkDigit_base10;
                message = "Added check digit to barcode.";
            }
            else if (digits.Length == 12)//12 digit string
            {
                //get the digit at the 12th position
                int lastDigit_base10 = this.returnInt32_fromStringposition(digits, 12);
                string lastDigit_base10_s = lastDigit_base10.ToString();
                // The check digit is recomputed from the first 11 digits and compared as text with
                // the 12th.
                checkDigit_base10 = this.calculate_12thDigit_UCP_A(digits);
                if (checkDigit_base10 != lastDigit_base10_s)
                {
                    IsValid = false;
                    message = "Invalid UPC-A barcode.  Check Digit is incorrect. The digit should be: " + checkDigit_base10.ToString();
                    return null;
                }
            }
            else if (digits.Length == 7)
            {
                checkDigit_base10 = this.calculate_12thDigit_UCP_A(digits); //assume 11 digits are valid and the check digit is all that is needed 0 calculate barcode
                digits += checkDigit_base10;
                message = "Added check digit to barcode.";
            }
            else if (digits.Length == 8)
            {
                //get the digit at the 12th position
                int lastDigit_base10 = this.returnInt32_fromStringposition(digits, 12);
                string lastDigit_base10_s = lastDigit_base10.ToString();
                checkDigit_base10 = this.calculate_12thDigit_UCP_A(digits);
                if (checkDigit_base10 != lastDigit_base10_s)
                {
                    IsValid = false;
                    message = "Invalid UPC-A barcode.  Check Digit is incorrect. The digit should be: " + checkDigit_base10.ToString();
                    return null;
                }
            }
            else
            {
                IsValid = false;
                message = "Invalid UPC-A barcode. RAM pattern could not be computed.";
                return null;
            }

            //lets add the barcode
            string digitString_b10 = "";
            // Digits 1–6 use the left (odd-parity) table. A non-digit character maps to an empty
            // pattern and makes the barcode shorter.
            for (int digitNumber = 0; digitNumber < 6; digitNumber++)
            {
                digitString_b10 = digits.Substring(digitNumber, 1);
                graphBitstream_base2 += returnpatternForDigit_UPC_A(digitString_b10, "LEFT", invertForIRbeam);
            }

            //Add center gaurd bars
            graphBitstream_base2 += centerBarsBitpattern(invertForIRbeam);

            //lets add the barcode pattern to the graph
            for (int digitNumber = 6; digitNumber < 11; digitNumber++)
            {
                digitString_b10 = digits.Substring(digitNumber, 1);
                graphBitstream_base2 += returnpatternForDigit_UPC_A(digitString_b10, "RIGHT", invertForIRbeam);
            }

            //Add check digit
            graphBitstream_base2 += checkDigitpattern_UPC_A(digits, invertForIRbeam);

            //Add right side Guard Bars
            graphBitstream_base2 += guardBarsBitpattern_UPC_A(invertForIRbeam);

            //end  with right quiet zone sp the bar focde stops high if not inverted for IR beam
            if (addQuietZone) graphBitstream_base2 += quiteZoneBitpattern_UPC_A("RIGHT", invertForIRbeam);


            //now convert into bytes

            //first check if we have a multiple of 8

            if (graphBitstream_base2.Length % 8 != 0)
            {
                //Force the graph bit pattern string into a multiple of 8 bits
                do
                {
                    // Padding uses the idle level, 1 when inverted and 0 otherwise, so the tail
                    // matches the quiet zone.
                    if (invertForIRbeam) graphBitstream_base2 += "1";
                    else graphBitstream_base2 += "0";
                } while (graphBitstream_base2.Length % 8 != 0);
            }

            int bitStreamLen = graphBitstream_base2.Length;

            int maxElementsInBinaryStreamArray = bitStreamLen / 8;

            string[] binaryStreamArray = new string[maxElementsInBinaryStreamArray];


            string bitstram_byte = "";

            //Place the data into the little-endian array
            for (int index = 0, bitStreamArrayIndex = 0; bitStreamArrayIndex < maxElementsInBinaryStreamArray; bitStreamArrayIndex++)
            {
                bitstram_byte = "";
                for (int i = 0; i < 8; i++)
                {
                    bitstram_byte += graphBitstream_base2.Substring(index, 1);
                    index++;
                }
                // Each 8 bits becomes one two-digit hex string, with the first bit as the most
                // significant, for example "10110000" becomes "B0". The forceResultToBe16Bytes
                // argument has no effect in this method.
                binaryStreamArray[bitStreamArrayIndex] = cBarcode.StringBase2_Into_StringBase16(bitstram_byte);
            }
            return binaryStreamArray;
        }

        public string generateRandomUPC_ABarcode()
        {
            //create random 11-digit barcode
            System.Random rand = new Random();
            string digits = "";
            int[] numArray = new int[12];
            // The loop runs 11 times because numArray has 12 entries and the bound is Length − 1.
            // The check digit then makes 12.
            for (int i = 0; i < numArray.Length - 1; i++)
            {
                digits += rand.Next(10);
            }

            //Add check digit
            digits += this.calculate_12thDigit_UCP_A(digits);
            return digits;
        }

        /// <summary>
        /// Reverses the UPC-A generator. The hex is expanded one nibble at a time, the stream is
        /// complemented when inverted, and then the quiet zones, guards and center bars are
        /// stripped by fixed widths.
        /// </summary>
        public string generate__Scorpion4_UPC_A_numericalDigitsFromRegisterBitpattern(string pattern_b16, bool invertedForIRbeam)
        {
            pattern_b16 = pattern_b16.Replace(" ", "");

            string graphBitstream_base2 = StringBase16_Into_StringBase2(pattern_b16);

            if (invertedForIRbeam) graphBitstream_base2 = onesComplementStringBase2(graphBitstream_base2);

            //trim trailing zeros starting from the last 1 to the right if not evenly divisable by 8 in length
            int zcount = graphBitstream_base2.LastIndexOf("1");
            graphBitstream_base2 = graphBitstream_base2.Remove(zcount + 1);

            //trim off the QTZ large blocks ofleading zero
            if (graphBitstream_base2.Length > 16)
            {
                // The leading quiet zone is removed only when it is exactly 11 zeros. Input
                // without a quiet zone goes straight to the guard strip.
                if (graphBitstream_base2.Substring(0, 11) == "00000000000")
                {
                    graphBitstream_base2 = graphBitstream_base2.Substring(11, graphBitstream_base2.Length - 11);
                }
            }

            //remove start portions and ending portions from the bit stream
            graphBitstream_base2 = graphBitstream_base2.Substring(3, graphBitstream_base2.Length - 6);


            string digit_b2 = "";
            string digitString_b10 = "";
            for (int count = 0; count < 6; count++)
            {
                digit_b2 = graphBitstream_base2.Substring(0, 7);
                graphBitstream_base2 = graphBitstream_base2.Substring(7, graphBitstream_base2.Length - 7);
                // A 7-bit group with no table match adds nothing, so a damaged stream returns
                // fewer than 12 digits instead of failing.
                digitString_b10 += returnDigitFrompattern_b2_UPC_A(digit_b2, "LEFT", false);
            }

            // This skips the 5-bit center pattern between the two halves.
            graphBitstream_base2 = graphBitstream_base2.Substring(5, graphBitstream_base2.Length - 5);

            // Six right-hand symbols are read here: five data digits and the check digit.
            for (int count = 6; count <= 11; count++)
            {
                digit_b2 = graphBitstream_base2.Substring(0, 7);
                graphBitstream_base2 = graphBitstream_base2.Substring(7, graphBitstream_base2.Length - 7);
                digitString_b10 += returnDigitFrompattern_b2_UPC_A(digit_b2, "RIGHT", false);
            }

            return digitString_b10;
        }

        /// <summary>
        /// This returns a fixed 24 for every input; the digits argument is not read.
        /// </summary>
        public int getISLENfromCode_codeUPC_A(string digits)
        {
            int returnINT = 0;

            returnINT = 24;

            return returnINT;
        }



        private string quiteZoneBitpattern_UPC_A(string LEFT_RIGHT, bool invertForIRbeam)
        {
            //LEFT quiet zone is long pattern
            if (LEFT_RIGHT == "LEFT")
            {
                // The quiet zones are asymmetric: 11 bits on the left and 7 bits on the right.
                if (invertForIRbeam) return "11111111111";
                else return "00000000000";
            }
            else//RIGHT quite zone
            {
                if (invertForIRbeam) return "1111111";
                else return "0000000";
            }
        }

        private string guardBarsBitpattern_UPC_A(bool invertForIRbeam)
        {
            //Add 101 gaurd pattern for UPC barcode
            if (invertForIRbeam) return "010";
            else return "101";
        }

        private string centerBarsBitpattern(bool invertForIRbeam)
        {
            //Add 01010 center gaurd pattern for UPC barcode
            if (invertForIRbeam) return "10101";
            else return "01010";
        }

        /// <summary>
        /// UPC-A check digit from positions 1–11; any 12th character is ignored. Example
        /// 03600029145: odd positions 0+6+0+2+1+5 = 14, ×3 = 42; even positions 3+0+0+9+4 = 16;
        /// total 58, 58 mod 10 = 8, 10 − 8 = 2, so the full code is 036000291452.
        /// </summary>
        private string calculate_12thDigit_UCP_A(string firstElevenDigits_b10)
        {
            //return the last integer digit of a calculated UPC-A barcode


            int ValueOfAllOdds = 0;
            ValueOfAllOdds += this.returnInt32_fromStringposition(firstElevenDigits_b10, 1);
            ValueOfAllOdds += this.returnInt32_fromStringposition(firstElevenDigits_b10, 3);
            ValueOfAllOdds += this.returnInt32_fromStringposition(firstElevenDigits_b10, 5);
            ValueOfAllOdds += this.returnInt32_fromStringposition(firstElevenDigits_b10, 7);
            ValueOfAllOdds += this.returnInt32_fromStringposition(firstElevenDigits_b10, 9);
            ValueOfAllOdds += this.returnInt32_fromStringposition(firstElevenDigits_b10, 11);
            ValueOfAllOdds *= 3;

            int ValueOfAllEven = 0;
            ValueOfAllEven += this.returnInt32_fromStringposition(firstElevenDigits_b10, 2);
            ValueOfAllEven += this.returnInt32_fromStringposition(firstElevenDigits_b10, 4);
            ValueOfAllEven += this.returnInt32_fromStringposition(firstElevenDigits_b10, 6);
            ValueOfAllEven += this.returnInt32_fromStringposition(firstElevenDigits_b10, 8);
            ValueOfAllEven += this.returnInt32_fromStringposition(firstElevenDigits_b10, 10);

            //VALID CODE
            int CheckDigitVal = ValueOfAllOdds + ValueOfAllEven;

            CheckDigitVal %= 10;

            // A remainder of 0 maps to a check digit of 0, not 10.
            if (CheckDigitVal == 0) return "0";
            else //eg if 10 - 7 = 3; checkDigit is 3
            {
                int val = 10 - CheckDigitVal;
                string checanb10 = val.ToString();
                return checanb10;
            }
        }

        public bool testForValidUPC_ACode(string twelveDigits)
        {
            //This function test wether a given 12-digit string reely is a value UPC-A barcode
            //by calculating the check digit and comparing it with the digit at the 12th position.  If not
            //the barcode us not valid.

            twelveDigits = twelveDigits.Trim();
            twelveDigits = twelveDigits.Replace(" ", "");

            // Spaces are removed first, so "0360 0029 1452" counts as 12 characters.
            if (twelveDigits.Length != 12) return false;

            //Test for valid check digit
            int digitAt12thPosition = returnInt32_fromStringposition(twelveDigits, 12);
            string digitAt12thPosition_s = digitAt12thPosition.ToString();
            string checkDigit = calculate_12thDigit_UCP_A(twelveDigits);
            if (checkDigit != digitAt12thPosition_s)
            {
                return false;
            }
            else
            {
                //test all the digits strings positions against 0 thru 9 to make sure there are only integers as the digits of the code

                for (int count = 0; count < twelveDigits.Length; count++)
                {
                    // The all-digit check runs after the check-digit comparison. A letter is
                    // caught earlier anyway, because it makes returnInt32_fromStringposition show
                    // a message box and return 0.
                    if (!ValidateIntInBase10(twelveDigits.Substring(count, 1))) return false;
                }

                //everything evaluated to a barcode conaining boly valid integers with a correct check sum digit
                return true;
            }
        }

        private string checkDigitpattern_UPC_A(string firstElevenDigits_b10, bool invertForIRbeam)
        {
            //return the last integer digit of a calculated UPC-A barcode
            string checkSumDigit = calculate_12thDigit_UCP_A(firstElevenDigits_b10);

            // The check digit is encoded with the right-hand table like the other right-half
            // digits.
            string pattern = returnpatternForDigit_UPC_A(checkSumDigit, "RIGHT", invertForIRbeam);

            return pattern;
        }

        private string returnpatternForDigit_UPC_A(string digit_b10, string LEFT_RIGHT, bool invertForIRbeam)
        {
            string pattern = "";

            //UPC-A left side barcode generator
            if (LEFT_RIGHT == "LEFT")
            {
                switch (digit_b10)
                {
                    case "0":
                        pattern = "0001101"; break;
                    case "1":
                        pattern = "0011001"; break;
                    case "2":
                        pattern = "0010011"; break;
                    case "3":
                        pattern = "0111101"; break;
                    case "4":
                        pattern = "0100011"; break;
                    case "5":
                        pattern = "0110001"; break;
                    case "6":
                        pattern = "0101111"; break;
                    case "7":
                        pattern = "0111011"; break;
                    case "8":
                        pattern = "0110111"; break;
                    case "9":
                        pattern = "0001011"; break;
                }
            }
            else if (LEFT_RIGHT == "RIGHT")
            {
                switch (digit_b10)
                {
                    case "0":
                        pattern = "1110010"; break;
                    case "1":
                        pattern = "1100110"; break;
                    case "2":
                        pattern = "1101100"; break;
                    case "3":
                        pattern = "1000010"; break;
                    case "4":
                        pattern = "1011100"; break;
                    case "5":
                        pattern = "1001110"; break;
                    case "6":
                        pattern = "1010000"; break;
                    case "7":
                        pattern = "1000100"; break;
                    case "8":
                        pattern = "1001000"; break;
                    case "9":
                        pattern = "1110100"; break;
                }
            }


            string pattern2 = "";

            // Inversion complements each bit of the 7-bit symbol. The decoder undoes this with
            // onesComplementStringBase2 before looking symbols up.
            if (invertForIRbeam)
            {
                for (int j = 0; j < pattern.Length; j++)
                {
                    if (pattern.Substring(j, 1) == "1") pattern2 += "0";
                    else pattern2 += "1";
                }
                return pattern2;
            }

            else return pattern;
        }

        #endregion


        public string generateRandomCODE_39Barcode(int numberOfDigits)
        {
            //create random CODE-39 string of the requested length
            System.Random rand = new Random();
            int[] numArray = new int[numberOfDigits];
            for (int i = 0; i < numArray.Length; i++)
            {
                // rand.Next(42) returns 0 to 41, so '%' (42) and '*' are never produced, and '*'
                // stays reserved for start and stop.
                numArray[i] = rand.Next(42);
            }

            string characters = "";
            for (int i = 0; i < numArray.Length; i++)
            {
                characters += generateRamdomCode39Character(numArray[i]);
            }
            return characters;
        }


        //------------------------------------------------------------------------
        // Generate CODE-39 barcodes
        //------------------------------------------------------------------------

        //This function returns a string array in Register Format (base 16) needed to draw a CODE-39 barcode in the RAM of the Scorpion-4 IR sensor or display.
        //  The registers are nibble wide using only the four lower bit of each register for the bar code bit pattern.  The 4-bit patern is reveresed then written to the RAM.

        //The Scorpion 3 IR mocule uses a 1248 Hz modulation frequency so the resolution of
        //  each IR data code is 801 us per bit.  Each character pattern is divided into nine sections each section being:  12 segments of varrying widths.

        //Symbol Dictionary Names:
        //
        //QTZ - Quite zone or leader or trailing zero region of code
        //B - wide space with black text (binary: 1-bit wide)
        //b - narrow space with black text (binary: 0-bit wide) (BW)
        //W - wide space with white text (binary: 0-bit wide) (wide space)
        //w - narrow space with white text (binary: 1-bit wide) (narrow space)
        //UPPER case letters are all WHITE (white text)
        //lower case letters are all BLACK (black text)

        //ASCII Supported Symbols. 
        //
        //"QTZ", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z",
        //"-", ".", " ", "$", "/", "+", "%", "*"

        //Symbol Bit Patter and Description
        //
        //QTZ = 0  - <Binary: 000000000000> (LONG SPACE. WHITE.  <12-bit wide>)(not actually a symbol but sometimes used for the same effect)
        //0   - bwbWBwBwb   <12-bit wide>
        //1   - BwbWbwbwB   <12-bit wide>
        //2   - bwBWbwbwB   <12-bit wide>
        //3   - BwBWbwbwb   <12-bit wide>
        //4   - bwbWBwbwB   <12-bit wide>
        //5   - BwbWBwbwb   <12-bit wide>
        //6   - bwBWBwbwb   <12-bit wide>
        //7   - bwbWbwBwB   <12-bit wide>
        //8   - BwbWbwBwb   <12-bit wide>
        //9   - bwBWbwBwb   <12-bit wide>
        //A   - BwbwbWbwB   <12-bit wide>
        //B   - bwBwbWbwB   <12-bit wide>
        //C   - BwBwbWbwb   <12-bit wide>
        //D   - bwbwBWbwB   <12-bit wide>
        //E   - BwbwBWbwb   <12-bit wide>
        //F   - bwBwBWbwb   <12-bit wide>
        //G   - bwbwbWBwB   <12-bit wide>
        //H   - BwbwbWBwb   <12-bit wide>
        //I   - bwBwbWBwb   <12-bit wide>
        //J   - bwbwBWBwb   <12-bit wide>
        //K   - BwbwbwbWB   <12-bit wide>
        //L   - bwBwbwbWB   <12-bit wide>
        //M   - BwBwbwbWb   <12-bit wide>
        //N   - bwbwBwbWB   <12-bit wide>
        //O   - BwbwBwbWb   <12-bit wide>
        //P   - bwBwBwbWb   <12-bit wide>
        //Q   - bwbwbwBWB   <12-bit wide>
        //R   - BwbwbwBWb   <12-bit wide>
        //S   - bwBwbwBWb   <12-bit wide>
        //T   - bwbwBwBWb   <12-bit wide>
        //U   - BWbwbwbwB   <12-bit wide>
        //V   - bWBwbwbwB   <12-bit wide>
        //W   - BWBwbwbwb   <12-bit wide>
        //X   - bWbwBwbwB   <12-bit wide>
        //Y   - BWbwBwbwb   <12-bit wide>
        //Z   - bWBwBwbwb   <12-bit wide>
        //-   - bWbwbwBwB   <12-bit wide>
        //.   - BWbwbwBwb   <12-bit wide>
        //" " - bWBwbwBwb   <12-bit wide>
        //$   - bWbWbWbwb   <12-bit wide>
        ///   - bWbWbwbWb   <12-bit wide>
        //+   - bWbwbWbWb   <12-bit wide>
        //%   - bwbWbWbWb   <12-bit wide>
        //*   - bWbwBwBwb   <12-bit wide>

        // with a 1-wide white space seperator between characters.


        public string[] generate__Scorpion4_RegisterBitPattern_code39_forASCIICharacters(string characters, bool addQuietZone, bool invertForIRbeam, bool forceResultToBe16ByteBlocks, ref bool IsValid, ref string message)
        {
            string graphBitstream_base2 = "";

            //Start with left quiet zone if not forced low for Inverted IR beam data
            if (addQuietZone) graphBitstream_base2 += returnPaternForDigit_code39("QTZ", invertForIRbeam);


            //Add the start symbol*
            graphBitstream_base2 += returnPaternForDigit_code39("*", invertForIRbeam);

            string character = "";

            //loop through each chracter in the string adding the bit pattern
            for (int i = 0; i < characters.Length; i++)
            {
                character = characters.Substring(i, 1);
                string pattern = returnPaternForDigit_code39(character, invertForIRbeam);
                if (pattern == "False")
                {
                    IsValid = false;
                    message = "Invalid CODE-39 character: " + character;
                    return new string[0];
                }
                graphBitstream_base2 += pattern;
            }

            //Add the end symbol*
            graphBitstream_base2 += returnPaternForDigit_code39("*", invertForIRbeam);


            //Trim the last zero from the end - this is not needed
            graphBitstream_base2 = graphBitstream_base2.Substring(0, graphBitstream_base2.Length - 1);


            //End with right quiet zone if not forced low for Inverted IR beam data
            if (addQuietZone) graphBitstream_base2 += returnPaternForDigit_code39("QTZ", invertForIRbeam);


            //Garantee that graph bit stream is in multiples of 8 bits
            //first check if we have a multiple of 8
            if (graphBitstream_base2.Length % 8 != 0)
            {
                //Force the graph bit pattern string into a multiple of 8 bits
                do
                {
                    if (invertForIRbeam) graphBitstream_base2 += "1";
                    else graphBitstream_base2 += "0";
                } while (graphBitstream_base2.Length % 8 != 0);
            }


            //Now we have to see if we need 16 byte blocks for IR display registers
            int tempNumberOfBytes = 0;



            if (forceResultToBe16ByteBlocks)
            {
                // The length is rounded up to a multiple of 128 bits (16 bytes). The comparisons
                // are strict, so exactly 128 bits grows to 256 bits. Streams of 1024 bits or more
                // are left as they are, because PadRight never shortens a string.
                tempNumberOfBytes = 128;
                if (graphBitstream_base2.Length < 128) tempNumberOfBytes = 128;
                else if (graphBitstream_base2.Length < 256) tempNumberOfBytes = 256;
                else if (graphBitstream_base2.Length < 384) tempNumberOfBytes = 384;
                else if (graphBitstream_base2.Length < 512) tempNumberOfBytes = 512;
                else if (graphBitstream_base2.Length < 640) tempNumberOfBytes = 640;
                else if (graphBitstream_base2.Length < 768) tempNumberOfBytes = 768;
                else if (graphBitstream_base2.Length < 896) tempNumberOfBytes = 896;
                else if (graphBitstream_base2.Length < 1024) tempNumberOfBytes = 1024;
                else tempNumberOfBytes = 1024;

                // Block padding uses the idle level, 1 when inverted and 0 otherwise.
                if (invertForIRbeam) graphBitstream_base2 = graphBitstream_base2.PadRight(tempNumberOfBytes, '1');
                else graphBitstream_base2 = graphBitstream_base2.PadRight(tempNumberOfBytes, '0');
            }

            int bitStreamLen = graphBitstream_base2.Length;
            int maxElementsInBinaryStreamArray = bitStreamLen / 8;
            string[] binaryStreamArray = new string[maxElementsInBinaryStreamArray];

            string bitstram_byte = "";


            //Place the data into the little-endian array
            for (int index = 0, bitStreamArrayIndex = 0; bitStreamArrayIndex < maxElementsInBinaryStreamArray; bitStreamArrayIndex++)
            {
                bitstram_byte = "";
                for (int i = 0; i < 8; i++)
                {
                    bitstram_byte += graphBitstream_base2.Substring(index, 1);
                    index++;
                }
                binaryStreamArray[bitStreamArrayIndex] = cBarcode.StringBase2_Into_StringBase16(bitstram_byte);
            }
            // IsValid and message are reset on this successful path.
            IsValid = true;
            message = "";
            return binaryStreamArray;
        }
        public string generate__Scorpion4_Code39_numericalDigitsFromRegisterBitpattern(string pattern_b16, bool invertedForIRbeam)
        {
            //Aplication to remove leading and trailing double-height QTZ space from the bit pattern stream

            pattern_b16 = pattern_b16.Replace(" ", "");

            string graphBitstream_base2 = StringBase16_Into_StringBase2(pattern_b16);

            if (invertedForIRbeam) graphBitstream_base2 = onesComplementStringBase2(graphBitstream_base2);


            //trim the front of the string to start with the character '*'
            string leadQTZ = returnPaternForDigit_code39("*", false);

            int index = 0;

            // A stream with no start pattern gives −1 here, and the Substring call then throws.
            index = graphBitstream_base2.IndexOf(leadQTZ);
            graphBitstream_base2 = graphBitstream_base2.Substring(index, graphBitstream_base2.Length - index);

            // The first 12 bits of '*', without the separator, also match the stop character. The
            // stop character lost its separator during generation.
            string tailQTZ = leadQTZ.Substring(0, 12);

            index = graphBitstream_base2.LastIndexOf(tailQTZ);
            // Everything from the last '*' onward is cut off, which removes the stop character and
            // the trailing quiet zone.
            graphBitstream_base2 = graphBitstream_base2.Substring(0, index);


            // The 12 bits of the start '*' are removed; its separator bit stays at the front.
            graphBitstream_base2 = graphBitstream_base2.Substring(12, graphBitstream_base2.Length - 12);

            //The total of these twelve binary pattern make
            //up a character + inter-character segment.  For instance the character '0' is the pattern: bwbWBwBwb



            int binaryArrayElements = (graphBitstream_base2.Length - 1) / (13);

            string[] binaryArray = new string[binaryArrayElements];


            //Strip off first inter character which should be white space
            graphBitstream_base2 = graphBitstream_base2.Substring(1, graphBitstream_base2.Length - 1);

            //Now load the 12-wide bit patterns to the array

            int arrayIndex = 0;
            for (int index1 = 0; index1 < graphBitstream_base2.Length; index1 += (13))
            {
                // Only the 12 character bits are kept from each 13-bit group; the separator bit is
                // skipped.
                binaryArray[arrayIndex] = graphBitstream_base2.Substring(index1, 12); //Chop off inter-character
                binaryArray[arrayIndex] = returnIntermediatePatternFrom12DigitBitpattern_code39(binaryArray[arrayIndex]);
                arrayIndex++;

            }


            //Now covert the 12-bit bit pattern back to the 9-bit pattern and then into a character (digit)


            string convertedString = "";

            for (index = 0; index < binaryArray.Length; index++) convertedString += returnDigitForIntermediatePattern_code39(binaryArray[index]);

            return convertedString;


        }
        public int getISLENfromCode_code39(string characters)
        {
            string[] array = generate__Scorpion4_RegisterBitPattern_code39_forASCIICharacters(characters, false, true, false, ref IsValid, ref message);
            // The nibble count minus one: an inverted stream without quiet zones is built and its
            // byte count × 2 − 1 is returned. For example, 8 bytes gives 15.
            return array.Length * 2 - 1;
        }


        /// <summary>
        /// Splits 12 bits back into 9 elements: "00" = W, "11" = B, "01" = w, "10" = b. Pairs are
        /// tried first, so a wide element is always read before a narrow one.
        /// </summary>
        private string returnIntermediatePatternFrom12DigitBitpattern_code39(string twelveDigitCode)
        {
            string intermedaspattern = "";
            int index = 0;

            do
            {
                // Below index 11 a two-bit lookahead is possible. The final bit is read on its
                // own, so a trailing single bit decodes as one narrow element.
                if (index <= 10)
                {
                    if (twelveDigitCode.Substring(index, 1) == "0" && twelveDigitCode.Substring(index + 1, 1) == "0")
                    {
                        intermedaspattern += "W";
                        index += 2;
                    }
                    else if (twelveDigitCode.Substring(index, 1) == "1" && twelveDigitCode.Substring(index + 1, 1) == "1")
                    {
                        intermedaspattern += "B";
                        index += 2;
                    }
                    else if (twelveDigitCode.Substring(index, 1) == "0" && twelveDigitCode.Substring(index + 1, 1) == "1")
                    {
                        intermedaspattern += "w";
                        index++;
                    }
                    else if (twelveDigitCode.Substring(index, 1) == "1" && twelveDigitCode.Substring(index + 1, 1) == "0")
                    {
                        intermedaspattern += "b";
                        index++;
                    }
                    else return "";

                }
                else
                {
                    if (twelveDigitCode.Substring(index, 1) == "0")
                    {
                        intermedaspattern += "w";
                        index++;
                    }
                    else if (twelveDigitCode.Substring(index, 1) == "1")
                    {
                        intermedaspattern += "b";
                        index++;
                    }
                    else return "";
                }

            } while (index < 12);
            return intermedaspattern;
        }

        private string returnInterCharacterSpace_code39()
        {

            string pattern = "";

            //1-wide space bettwen characters


            pattern = "0";

            return pattern;
        }

        private string returnBitPatternForIntermediatePattern_code39(string bwBW)
        {
            string pattern = "";

            for (int i = 0; i < bwBW.Length; i++)
            {
                string temper = bwBW.Substring(i, 1);
                switch (temper)
                {
                    case "b":
                        // Code 39 elements map to bits: b = 1, w = 0, B = 11, W = 00. Three of the
                        // nine elements are wide, so every character is 6 + 3 × 2 = 12 bits.
                        pattern += "1";
                        break;
                    case "w":
                        pattern += "0";
                        break;
                    case "B":
                        pattern += "11";
                        break;
                    case "W":
                        pattern += "00";
                        break;
                    default:
                        // An unknown element letter shows a message box and contributes no bits.
                        MessageBox.Show("Invalid character in: returnBitPatternForIntermediatePattern(string bwBW)");
                        break;
                }
            }
            return pattern;
        }

        private string returnPaternForDigit_code39(string character, bool invertForIRbeam)
        {
            string pattern = "";

            switch (character)
            {
                case "QTZ":
                    // QTZ is 12 zeros. The single separator bit is added below, as for every
                    // symbol, so it takes 13 bits like a character.
                    pattern = "000000000000";
                    break;
                case "0":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwbWBwBwb");
                    break;
                case "1":
                    pattern = returnBitPatternForIntermediatePattern_code39("BwbWbwbwB"); break;
                case "2":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwBWbwbwB"); break;
                case "3":
                    pattern = returnBitPatternForIntermediatePattern_code39("BwBWbwbwb"); break;
                case "4":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwbWBwbwB"); break;
                case "5":
                    pattern = returnBitPatternForIntermediatePattern_code39("BwbWBwbwb"); break;
                case "6":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwBWBwbwb"); break;
                case "7":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwbWbwBwB"); break;
                case "8":
                    pattern = returnBitPatternForIntermediatePattern_code39("BwbWbwBwb"); break;
                case "9":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwBWbwBwb"); break;
                case "A":
                    pattern = returnBitPatternForIntermediatePattern_code39("BwbwbWbwB"); break;
                case "B":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwBwbWbwB"); break;
                case "C":
                    pattern = returnBitPatternForIntermediatePattern_code39("BwBwbWbwb"); break;
                case "D":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwbwBWbwB"); break;
                case "E":
                    pattern = returnBitPatternForIntermediatePattern_code39("BwbwBWbwb"); break;
                case "F":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwBwBWbwb"); break;
                case "G":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwbwbWBwB"); break;
                case "H":
                    pattern = returnBitPatternForIntermediatePattern_code39("BwbwbWBwb"); break;
                case "I":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwBwbWBwb"); break;
                case "J":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwbwBWBwb"); break;
                case "K":
                    pattern = returnBitPatternForIntermediatePattern_code39("BwbwbwbWB"); break;
                case "L":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwBwbwbWB"); break;
                case "M":
                    pattern = returnBitPatternForIntermediatePattern_code39("BwBwbwbWb"); break;
                case "N":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwbwBwbWB"); break;
                case "O":
                    pattern = returnBitPatternForIntermediatePattern_code39("BwbwBwbWb"); break;
                case "P":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwBwBwbWb"); break;
                case "Q":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwbwbwBWB"); break;
                case "R":
                    pattern = returnBitPatternForIntermediatePattern_code39("BwbwbwBWb"); break;
                case "S":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwBwbwBWb"); break;
                case "T":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwbwBwBWb"); break;
                case "U":
                    pattern = returnBitPatternForIntermediatePattern_code39("BWbwbwbwB"); break;
                case "V":
                    pattern = returnBitPatternForIntermediatePattern_code39("bWBwbwbwB"); break;
                case "W":
                    pattern = returnBitPatternForIntermediatePattern_code39("BWBwbwbwb"); break;
                case "X":
                    pattern = returnBitPatternForIntermediatePattern_code39("bWbwBwbwB"); break;
                case "Y":
                    pattern = returnBitPatternForIntermediatePattern_code39("BWbwBwbwb"); break;
                case "Z":
                    pattern = returnBitPatternForIntermediatePattern_code39("bWBwBwbwb"); break;
                case "-":
                    pattern = returnBitPatternForIntermediatePattern_code39("bWbwbwBwB"); break;
                case ".":
                    pattern = returnBitPatternForIntermediatePattern_code39("BWbwbwBwb"); break;
                case " ":
                    pattern = returnBitPatternForIntermediatePattern_code39("bWBwbwBwb"); break;
                case "$":
                    pattern = returnBitPatternForIntermediatePattern_code39("bWbWbWbwb"); break;
                case "/":
                    pattern = returnBitPatternForIntermediatePattern_code39("bWbWbwbWb"); break;
                case "+":
                    pattern = returnBitPatternForIntermediatePattern_code39("bWbwbWbWb"); break;
                case "%":
                    pattern = returnBitPatternForIntermediatePattern_code39("bwbWbWbWb"); break;
                case "*":
                    pattern = returnBitPatternForIntermediatePattern_code39("bWbwBwBwb"); break;
                default:
                    // The text "False" marks an unsupported character. Callers test for that exact
                    // value.
                    pattern = "False"; break;
            }


            if (pattern == "False") return "False";

            // A 1-bit white separator follows every symbol, so each symbol takes 13 bits.
            pattern += returnInterCharacterSpace_code39();

            string pattern2 = "";

            // Inversion complements the separator as well, so a white separator becomes 1.
            if (invertForIRbeam)
            {
                for (int i = 0; i < pattern.Length; i++)
                {
                    if (pattern.Substring(i, 1) == "1") pattern2 += "0";
                    else pattern2 += "1";
                }
                return pattern2;
            }

            else return pattern;
        }

        /// <summary>
        /// Unknown 9-element patterns return an empty string, so the decoded text silently skips
        /// that character.
        /// </summary>
        private string returnDigitForIntermediatePattern_code39(string bwBW)
        {
            //returns the character for a 9-element intermediate pattern

            string pattern = "";
            switch (bwBW)
            {
                case "bwbWBwBwb":
                    pattern = "0"; break;
                case "BwbWbwbwB":
                    pattern = "1"; break;
                case "bwBWbwbwB":
                    pattern = "2"; break;
                case "BwBWbwbwb":
                    pattern = "3"; break;
                case "bwbWBwbwB":
                    pattern = "4"; break;
                case "BwbWBwbwb":
                    pattern = "5"; break;
                case "bwBWBwbwb":
                    pattern = "6"; break;
                case "bwbWbwBwB":
                    pattern = "7"; break;
                case "BwbWbwBwb":
                    pattern = "8"; break;
                case "bwBWbwBwb":
                    pattern = "9"; break;
                case "BwbwbWbwB":
                    pattern = "A"; break;
                case "bwBwbWbwB":
                    pattern = "B"; break;
                case "BwBwbWbwb":
                    pattern = "C"; break;
                case "bwbwBWbwB":
                    pattern = "D"; break;
                case "BwbwBWbwb":
                    pattern = "E"; break;
                case "bwBwBWbwb":
                    pattern = "F"; break;
                case "bwbwbWBwB":
                    pattern = "G"; break;
                case "BwbwbWBwb":
                    pattern = "H"; break;
                case "bwBwbWBwb":
                    pattern = "I"; break;
                case "bwbwBWBwb":
                    pattern = "J"; break;
                case "BwbwbwbWB":
                    pattern = "K"; break;
                case "bwBwbwbWB":
                    pattern = "L"; break;
                case "BwBwbwbWb":
                    pattern = "M"; break;
                case "bwbwBwbWB":
                    pattern = "N"; break;
                case "BwbwBwbWb":
                    pattern = "O"; break;
                case "bwBwBwbWb":
                    pattern = "P"; break;
                case "bwbwbwBWB":
                    pattern = "Q"; break;
                case "BwbwbwBWb":
                    pattern = "R"; break;
                case "bwBwbwBWb":
                    pattern = "S"; break;
                case "bwbwBwBWb":
                    pattern = "T"; break;
                case "BWbwbwbwB":
                    pattern = "U"; break;
                case "bWBwbwbwB":
                    pattern = "V"; break;
                case "BWBwbwbwb":
                    pattern = "W"; break;
                case "bWbwBwbwB":
                    pattern = "X"; break;
                case "BWbwBwbwb":
                    pattern = "Y"; break;
                case "bWBwBwbwb":
                    pattern = "Z"; break;
                case "bWbwbwBwB":
                    pattern = "-"; break;
                case "BWbwbwBwb":
                    pattern = "."; break;
                case "bWBwbwBwb":
                    pattern = " "; break;
                case "bWbWbWbwb":
                    pattern = "$"; break;
                case "bWbWbwbWb":
                    pattern = "/"; break;
                case "bWbwbWbWb":
                    pattern = "+"; break;
                case "bwbWbWbWb":
                    pattern = "%"; break;
                case "bWbwBwBwb":
                    pattern = "*"; break;
            }
            return pattern;
        }

        public bool testForValidCode_39String(string Digits)
        {
            // Accepts 1 to 64 characters, and every character must have a pattern. '*' passes this
            // check even though it also marks start and stop.
            if (Digits.Length < 1 || Digits.Length > 64) return false;

            string pattern = "";

            for (int i = 0; i < Digits.Length; i++)
            {
                pattern = returnPaternForDigit_code39(Digits.Substring(i, 1), false);
                if (pattern == "False") return false;
            }

            return true;
        }

        private string generateRamdomCode39Character(int value)
        {
            string pattern = "";

            switch (value.ToString())
            {

                case "0":
                    pattern = "0"; break;
                case "1":
                    pattern = "1"; break;
                case "2":
                    pattern = "2"; break;
                case "3":
                    pattern = "3"; break;
                case "4":
                    pattern = "4"; break;
                case "5":
                    pattern = "5"; break;
                case "6":
                    pattern = "6"; break;
                case "7":
                    pattern = "7"; break;
                case "8":
                    pattern = "8"; break;
                case "9":
                    pattern = "9"; break;
                case "10":
                    pattern = "A"; break;
                case "11":
                    pattern = "B"; break;
                case "12":
                    pattern = "C"; break;
                case "13":
                    pattern = "D"; break;
                case "14":
                    pattern = "E"; break;
                case "15":
                    pattern = "F"; break;
                case "16":
                    pattern = "G"; break;
                case "17":
                    pattern = "H"; break;
                case "18":
                    pattern = "I"; break;
                case "19":
                    pattern = "J"; break;
                case "20":
                    pattern = "K"; break;
                case "21":
                    pattern = "L"; break;
                case "22":
                    pattern = "M"; break;
                case "23":
                    pattern = "N"; break;
                case "24":
                    pattern = "O"; break;
                case "25":
                    pattern = "P"; break;
                case "26":
                    pattern = "Q"; break;
                case "27":
                    pattern = "R"; break;
                case "28":
                    pattern = "S"; break;
                case "29":
                    pattern = "T"; break;
                case "30":
                    pattern = "U"; break;
                case "31":
                    pattern = "V"; break;
                case "32":
                    pattern = "W"; break;
                case "33":
                    pattern = "X"; break;
                case "34":
                    pattern = "Y"; break;
                case "35":
                    pattern = "Z"; break;
                case "36":
                    pattern = "-"; break;
                case "37":
                    pattern = "."; break;
                case "38":
                    pattern = " "; break;
                case "39":
                    pattern = "$"; break;
                case "40":
                    pattern = "/"; break;
                case "41":
                    pattern = "+"; break;
                case "42":
                    pattern = "%"; break;
                case "*":
                    pattern = "*"; break;
            }
            return pattern;
        }


        //------------------------------------------------------------------------
        // Generate UPC-E barcodes
        //------------------------------------------------------------------------
        //This function returns a string array in Register Format (base 16) needed to draw a UPC barcode in the RAM of the Scorpion-4 IR sensor or display.
        //The registers are nibble wide using only the four lower bit of each register for the bar code bit pattern.  The 4-bit patern is reveresed then written to the RAM.

        //UPC-A are 12-digit code consisting of 6 digits on the left and six digits on the right which are seperated by five guard bars (5: 101010)
        //UPC-E are 8-digit barcodes that do not have guard bars and is constructed as follows:

        //Parity of characters 2,3,4,5,6, and check digit of UPC-A code portrayed as odds/even digit in UPC-E code as shown in table below.
        //Digit 1 or 2 UPC-E code equal to 0 when second character value is 0, 1, or 2.
        //Digit 1 or 2 UPC-E code equal to 5 value when second character value is 3 or 4.
        //Digit 1 or 2 UPC-E code equal to second character value when value is 5 thru 9

        //EVEN PARITY: EEEOOO EEOEOO EEOOEO EEOOOE EOEEOO EOOEEO EOOOEE EOEOEO EOEOOE EOOEOE
        //ODD PARITY:  OOOEEE OOEOEE OOEEOE OOEEEO OEOOEE OEEOOE OEEEOO OEOEOE OEOEEO OEEOEO

        //The PELVITIX Scorpion-4 IR module uses a 1248 Hz modulation frequency so the resolution of
        //  each IR data code is 801 us per bit.  To expedite the process and avoid rounding errors, the code only uses slight
        //  modification to the UPC-A code read-out.

        //Digits are represented with 7-binary bits as follows:

        //2-wide leader QTZ
        //Start Symbol Left (101)
        //0     0001101
        //1     0011001
        //2     0010011
        //3    	0111101
        //4     0100011
        //5     0110001
        //6     0101111
        //7     0111011
        //8     0110111
        //9     0001011

        //E-Parity Pattern
        //0     0100111
        //1     0110011
        //2     0011011
        //3    	0100001
        //4     0011101
        //5     0111001
        //6     0000101
        //7     0010001
        //8     0001001
        //9     0010111

        //Line End Symbol Right
        //0     1110010
        //1     1100110
        //2     1101100
        //3    	1000010
        //4     1011100
        //5     1001110
        //6     1010000
        //7     1000100
        //8     1001000
        //9     1110100
        //2-wide trailing QTZ

        //The specefications of code 39 can be found in:   "AN-245 Application Note from PSC-4030"
        //Notes: 30 or more zeros in each end of the backgroud region is needed to mitigate for head and end capture.

        #region UPC_E
        public string[] generate__Scorpion4_RegisterBitPattern_UPC_E_fromNumericalDigits(string digits, bool addQuietZone, bool invertForIRbeam, bool forceResultToBe16Bytes, ref bool IsValid, ref string message)
        {
            //Note: the function returns an array of bytes in a hex (base 16) string format for easy LIJDotNet downloads. Messages and error handled by the function are placed in referenced arguments reference by callers.

            string graphBitstream_base2 = "";

            //Start with left quiet zone if not forced low for Inverted IR beam data
            if (addQuietZone) graphBitstream_base2 += quiteZoneBitpattern_UPC_A("LEFT", invertForIRbeam);

            //Add left side Guard Bars
            graphBitstream_base2 += guardBarsBitpattern_UPC_E(true, invertForIRbeam);

            // 7 or 8 digits are a UPC-E code (number system, six digits, check digit). 11 or 12
            // digits are a UPC-A code, which is converted to its UPC-E form before drawing.
            if (digits.Length < 7)
            {
                MessageBox.Show("Invalid barcode length. Length must be 7, 8, 11 or 12 digits long.");
                return null;
            }

            string checkDigit_base10 = "";

            if (digits.Length == 11)
            {
                checkDigit_base10 = this.calculate_12thDigit_UCP_A(digits); //assume 11 digits are valid and the check digit is all that is needed 0 calculate barcode
                digits += checkDigit_base10;
                message = "Added check digit to barcode.";
            }
            else if (digits.Length == 12)//12 digit string
            {
                //get the digit at the 12th position
                int lastDigit_base10 = this.returnInt32_fromStringposition(digits, 12);
                string lastDigit_base10_s = lastDigit_base10.ToString();
                checkDigit_base10 = this.calculate_12thDigit_UCP_A(digits);
                if (checkDigit_base10 != lastDigit_base10_s)
                {
                    IsValid = false;
                    message = "Invalid UPC-A barcode.  Check Digit is incorrect. The digit should be: " + checkDigit_base10.ToString();
                    return null;
                }
            }
            else if (digits.Length == 7)
            {
                checkDigit_base10 = this.calculate_8thDigit_UCP_E(expandUPC_E_toElevenDigits(digits)); //assume 7 digits are valid and the check digit is all that is needed 0 calculate barcode
                digits += checkDigit_base10;
                message = "Added check digit to barcode.";
            }
            else if (digits.Length == 8)
            {
                //get the digit at the 8th position
                string lastDigit_base10_s = digits.Substring(7, 1);
                checkDigit_base10 = this.calculate_8thDigit_UCP_E(expandUPC_E_toElevenDigits(digits));
                if (checkDigit_base10 != lastDigit_base10_s)
                {
                    IsValid = false;
                    message = "Invalid UPC-E barcode.  Check Digit is incorrect. The digit should be: " + checkDigit_base10.ToString();
                    return null;
                }
            }
            else
            {
                IsValid = false;
                message = "Invalid UPC-A barcode. RAM pattern could not be computed.";
                return null;
            }

            //convert the 12-digit UPC-A code into the 8-digit UPC-E code
            if (digits.Length == 12)
            {
                digits = this.convert_UPCA_to_UPCE(digits, ref IsValid, ref message);
                if (!IsValid) return null;
            }

            //the check digit and number system pick the odd/even parity of the six digits
            string parity = UPC_E_Parity(digits.Substring(7, 1), digits.Substring(0, 1));
            if (parity == "")
            {
                IsValid = false;
                message = "Invalid UPC-E barcode. Number system must be 0 or 1.";
                return null;
            }

            //lets add the barcode
            string digitString_b10 = "";
            for (int digitNumber = 1; digitNumber < 7; digitNumber++)
            {
                digitString_b10 = digits.Substring(digitNumber, 1);
                graphBitstream_base2 += returnpatternForDigit_UPC_E(digitString_b10, parity.Substring(digitNumber - 1, 1), invertForIRbeam);
            }

            //Add right side Guard Bars
            graphBitstream_base2 += guardBarsBitpattern_UPC_E(false, invertForIRbeam);

            //end  with right quiet zone sp the bar focde stops high if not inverted for IR beam
            if (addQuietZone) graphBitstream_base2 += quiteZoneBitpattern_UPC_A("RIGHT", invertForIRbeam);


            //now convert into bytes

            //first check if we have a multiple of 8

            if (graphBitstream_base2.Length % 8 != 0)
            {
                //Force the graph bit pattern string into a multiple of 8 bits
                do
                {
                    if (invertForIRbeam) graphBitstream_base2 += "1";
                    else graphBitstream_base2 += "0";
                } while (graphBitstream_base2.Length % 8 != 0);
            }

            int bitStreamLen = graphBitstream_base2.Length;

            int maxElementsInBinaryStreamArray = bitStreamLen / 8;

            string[] binaryStreamArray = new string[maxElementsInBinaryStreamArray];


            string bitstram_byte = "";

            //Place the data into the little-endian array
            for (int index = 0, bitStreamArrayIndex = 0; bitStreamArrayIndex < maxElementsInBinaryStreamArray; bitStreamArrayIndex++)
            {
                bitstram_byte = "";
                for (int i = 0; i < 8; i++)
                {
                    bitstram_byte += graphBitstream_base2.Substring(index, 1);
                    index++;
                }
                binaryStreamArray[bitStreamArrayIndex] = cBarcode.StringBase2_Into_StringBase16(bitstram_byte);
            }

            return binaryStreamArray;
        }

        public bool testForValidUPC_ECode(string sixDigits)
        {
            //The digit string must have a total of 12-digits with a valid check digit.
            //The 6 digits must be converted into a UPC-A 12=digit barcode.

            sixDigits = sixDigits.Trim();
            sixDigits = sixDigits.Replace(" ", "");

            // Despite the parameter name, this requires the 12-digit UPC-A form and applies the
            // UPC-A check.
            if (sixDigits.Length != 12) return false;

            //Test for valid check digit
            int digitAt12thPosition = returnInt32_fromStringposition(sixDigits, 12);
            string digitAt12thPosition_s = digitAt12thPosition.ToString();
            string checkDigit = calculate_12thDigit_UCP_A(sixDigits);
            if (checkDigit != digitAt12thPosition_s)
            {
                return false;
            }
            else
            {
                //test all the digits strings positions against 0 thru 9 to make sure there are only integers as the digits of the code

                for (int count = 0; count < sixDigits.Length; count++)
                {
                    if (!ValidateIntInBase10(sixDigits.Substring(count, 1))) return false;
                }

                //everything evaluated to a barcode conaining boly valid integers with a correct check sum digit
                return true;
            }
        }

        public string generateRandomUPC_EBarcode()
        {
            //create random 7-digit barcode
            System.Random rand = new Random();
            string digits = "";
            // Seven random digits, because the array holds 8 entries and the loop stops at Length
            // − 1, and then a check digit. The 7 digits are expanded to their 11-digit UPC-A
            // form before calculate_8thDigit_UCP_E computes the check digit.
            int[] numArray = new int[8];
            for (int i = 0; i < numArray.Length - 1; i++)
            {
                digits += rand.Next(i == 0 ? 2 : 10); //the number system of a UPC-E code is 0 or 1
            }

            //Add check digit
            digits += this.calculate_8thDigit_UCP_E(expandUPC_E_toElevenDigits(digits));
            return digits;
        }

        private string expandUPC_E_toElevenDigits(string first7Digits_b10)
        {
            string ns = first7Digits_b10.Substring(0, 1);
            string d = first7Digits_b10.Substring(1, 6);
            switch (d.Substring(5, 1))
            {
                case "0":
                case "1":
                case "2":
                    return ns + d.Substring(0, 2) + d.Substring(5, 1) + "0000" + d.Substring(2, 3);
                case "3":
                    return ns + d.Substring(0, 3) + "00000" + d.Substring(3, 2);
                case "4":
                    return ns + d.Substring(0, 4) + "00000" + d.Substring(4, 1);
                default:
                    return ns + d.Substring(0, 5) + "0000" + d.Substring(5, 1);
            }
        }

        /// <summary>
        /// This returns a fixed 13 for every input; the digits argument is not read. Every UPC-E
        /// pattern without quiet zones is 51 bits, padded to 7 bytes: 14 nibbles, less one.
        /// </summary>
        public int getISLENfromCode_codeUPC_E(string digits)
        {
            int returnINT = 0;
            returnINT = 13;

            return returnINT;
        }

        /// <summary>
        /// This uses the same eleven-position weighting as UPC-A. Input shorter than 11 characters
        /// is rejected by returnInt32_fromStringposition with a message box, and each missing digit
        /// counts as 0.
        /// </summary>
        private string calculate_8thDigit_UCP_E(string first7Digits_b10)
        {
            //return the last integer digit of a calculated UPC-A barcode


            int ValueOfAllOdds = 0;
            ValueOfAllOdds += this.returnInt32_fromStringposition(first7Digits_b10, 1);
            ValueOfAllOdds += this.returnInt32_fromStringposition(first7Digits_b10, 3);
            ValueOfAllOdds += this.returnInt32_fromStringposition(first7Digits_b10, 5);
            ValueOfAllOdds += this.returnInt32_fromStringposition(first7Digits_b10, 7);
            ValueOfAllOdds += this.returnInt32_fromStringposition(first7Digits_b10, 9);
            ValueOfAllOdds += this.returnInt32_fromStringposition(first7Digits_b10, 11);
            ValueOfAllOdds *= 3;

            int ValueOfAllEven = 0;
            ValueOfAllEven += this.returnInt32_fromStringposition(first7Digits_b10, 2);
            ValueOfAllEven += this.returnInt32_fromStringposition(first7Digits_b10, 4);
            ValueOfAllEven += this.returnInt32_fromStringposition(first7Digits_b10, 6);
            ValueOfAllEven += this.returnInt32_fromStringposition(first7Digits_b10, 8);
            ValueOfAllEven += this.returnInt32_fromStringposition(first7Digits_b10, 10);

            //VALID CODE
            int CheckDigitVal = ValueOfAllOdds + ValueOfAllEven;

            CheckDigitVal %= 10;

            if (CheckDigitVal == 0) return "0";
            else //eg if 10 - 7 = 3; checkDigit is 3
            {
                int val = 10 - CheckDigitVal;
                string checkString = val.ToString();
                return checkString;
            }
        }

        /// <summary>
        /// Expands an 8-digit UPC-E code (number system, 6 digits, check digit) to 12 digits
        /// according to the 6th digit (index 5). The check digit is carried over without being
        /// recomputed. For example, "01234205" takes case 2: "01" + "2" + "0000" + "234", then
        /// number system "0" in front and check "5" at the end, giving "001200002345".
        /// </summary>
        private string convert_UPCE_to_UPCA(string input, ref bool IsValid, ref string message)
        {
            /*VALID CONVERSIONS Rule 2
             * UPCE acceptd the number system digit in the Acc% range of 0 through 10 and the Mod10 checksum are not valid for UPCE. But if in calculated 
             * conversion the digit carry over to 12 digits for UPC-A than its valid UPCE uses modulo 10 to subrtact the remainder so a 13 5 result is 
             * valid but 12 less dhow more and is not an acceptable conversion.

             * UPCE acceptd the number system digit in the Acc% range of 0 through 10 and the Mod10 checksum are not valid for UPCE.
             /*Start with number as we will this will become the 12-digit UPC-A equilivent number system = 0 for UPCA

             /*  UPC-A  12 digits = number system : 6 digits: MMMMMM : checksum : (5 digits :ddddd :1 digit lsds rdigit)
             UPC-E number system : 6 digits: dddddd : checksum


             Calculated  UPC-E are as follows based upon the manufacturer code 

             CASE 1:  12 digits of UPC-A Manufacturer code digits d25 thru d27 or UPCE item 2,3,4 
             1-digit number system + 6-digits manufacturer code (0 seros  to pad are clipped off) + check digit.

             CASE 2:  12 digits of UPC-A Manufacturer code digits d28 or UPCE item 2,3 or 4 
             1-digit number system + 6 digits manufacturer code  (0 seros  to pad are clipped off) + check digit.

             CASE 3:  12 digits of UPC-A Manufacturer code digits d29 or UPCE item 2,3 or 4 
             1-digit number system + 6-digits of manufacturer code  (0 seros  to pad are clipped off) + check digit.

             CASE 4:  12 digits of UPC-A Manufacturer code digits d30 or UPCE item 2,3,4 
             1-digit number system + 6 digits manufacturer code  (0 seros  to pad are clipped off) + check digit.

             CASE 5:  12 digits of UPC-A Manufacturer code digits d31 thru d35 or UPCE item 2,3,4 
             1-digit number system + 6 digits manufacturer code  (0 seros  to pad are clipped off) + check digit.

             invalid all other values of digit d29 thru d31 the charecter postion in UPCA maufacturer code will be the the 6-character UPCE number (0 zeros  to pad are clipped off)
             */

            if (input.Length != 8)
            {
                IsValid = false;
                message = "Invalid UPC-E barcode.  Barcode must contain 8 digits.";
                return "";
            }

            //Start with number as we will this will become the 12-digit UPC-A
            //UPCA start with number system = 0 for UPCA                       1 for UPCAsupplement 
            string returnValue = ctools.getSubString_fromString(input, 0, 1);

            // Only number systems 0 and 1 are accepted, matching the two rows of the parity table.
            if (returnValue != "0" && returnValue != "1")
            {
                IsValid = false;
                message = "Invalid UPC-E barcode. Number system must be 0 or 1.";
                return "";
            }

            string checkDigit = ctools.getSubString_fromString(input, 7, 1);

            if (checkDigit.Length == 0)
            {
                IsValid = false;
                message = "Invalid UPC-E barcode. Mising Checkdigit.";
                return "";
            }


            //  UPC-A  12 digits = number system : 6 digits: MMMMMM : checksum : (5 digits :ddddd :1 digit lsds rdigit)
            //  UPC-E number system : 6 digits: dddddd : checksum
            //Our character count is from 0 to length - 1

            IsValid = false;   
            string UPCAstring = "";

            switch (ctools.getSubString_fromString(input, 5, 1))
            {
                case "0":
                case "1":
                case "2":
                    UPCAstring = "";

                    //add the first two digits
                    UPCAstring = ctools.getSubString_fromString(input, 0,2);


                    //add the last digit shuffled to the begining and 4 zeros before digit 2
                    UPCAstring = UPCAstring + ctools.getSubString_fromString(input, 5, 1)+"0000";

                    //add digit 3 and 4
                    UPCAstring = UPCAstring + ctools.getSubString_fromString(input, 2, 3);

                                
                    IsValid = true;
                    break;
                case "3":
                    //add the first three digits followed by five zeros
                    UPCAstring = ctools.getSubString_fromString(input, 0, 3);
                    UPCAstring = UPCAstring +"00000";

                    //add digit 3 and 4
                    UPCAstring = UPCAstring + ctools.getSubString_fromString(input, 3, 2);
                    IsValid = true;
                    break;
                case "4":
                    //add the first four digits followed by five zeros
                    UPCAstring = ctools.getSubString_fromString(input, 0, 4);
                    UPCAstring = UPCAstring + "00000";


                    //add the fifth digit
                    UPCAstring = UPCAstring + ctools.getSubString_fromString(input, 4, 1);

                    IsValid = true;
                    break;
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":

                    //UPCA start with number system = 0 for UPCA
                    //causes five digits to be shown + the Parity Code 5-9  digit   1 for UPCAsupplement (not to be included)
                    //add zero data, the thrirteenth digit, and the 4 leading zeros before MMMMM starts the digitss of the manufacturers ID code (MMMMM max length 5 digits)

                    //add the first five digits
                    UPCAstring = ctools.getSubString_fromString(input, 0, 5);

                    //add 4 zeros
                    UPCAstring = UPCAstring +"0000";

                    //add the sixth digit
                    UPCAstring = UPCAstring + ctools.getSubString_fromString(input, 5, 1);
                    IsValid = true;
                    break;          
                default: // we should never get here
                    UPCAstring = "";
                    IsValid = false;
                    message = "UPC-E barcode could not be converted into equivelent UPC-A barcode.";
                    break;
            }
            if (!IsValid) return "";
           
            //Add the left most charecter which is the number system
            UPCAstring = returnValue + UPCAstring;


            //Add the checkdigit which remains the same and is not covered by the applications conversion rules.
            UPCAstring = UPCAstring + checkDigit;


            IsValid = true;
            return UPCAstring;
        }

        private string convert_UPCA_to_UPCE(string input, ref bool IsValid, ref string message)
        {
            if (input.Length == 11)
            {
                // An 11-digit input gets its check digit computed and message is set. IsValid is
                // not changed on this path.
                message = "Invalid UPC-A barcode. Mising Checkdigit.  Check digit has been recalculated.";
                string databack = this.calculate_12thDigit_UCP_A(input);
                input = input + databack;
            }
            if (input.Length != 12)
            {
                IsValid = false;
                message = "Invalid UPC-A barcode.  Barcode must contain 12 digits.";
                return "";
            }

            string returnValue = "";

            //Start with number as we will this will become the 8-digit UPC-E
            //UPCA start with number system = 0 for UPCA
            string digit = ctools.getSubString_fromString(input, 0, 1);

            if (digit != "0" && digit != "1")
            {
                IsValid = false;
                message = "UPC-A barcode could not be converted to UPC-E. Number system must be 0 or 1.";
                return "";
            }

            string checkDigit = ctools.getSubString_fromString(input, 11, 1); //12 digit pattern for last digit


            //7 charecters: manufacture's Number (6 digits, and check digits)

            IsValid = false;

            // Index 1–5 are the manufacturer digits and index 6–10 the product digits. productCode
            // parses the product digits as a decimal number for the range checks.
            string dataSubset = ctools.getSubString_fromString(input, 1, 5); //manufacturerID charecters starting in the 2nd position thru the fifth character
            string dataSubset_d31thru35 = ctools.getSubString_fromString(input, 6, 5); //ProductCode charecters starting in the 7th position

            int productCode = ctools.string_to_int(ref IsValid, dataSubset_d31thru35, 10);


            // The rules are tried in order, so a code that fits more than one takes the first. For
            // example, manufacturer "12000" with product "00345" matches the first rule and
            // becomes "12" + "345" + "0".
            if ((ctools.getSubString_fromString(input, 3, 3) == "000" || ctools.getSubString_fromString(input, 3, 3) == "100" || ctools.getSubString_fromString(input, 3, 3) == "200") && (productCode >= 0 && productCode <= 999))
            {
                returnValue = ctools.getSubString_fromString(dataSubset, 0, 2) + ctools.getSubString_fromString(dataSubset_d31thru35, 2, 3) + ctools.getSubString_fromString(dataSubset, 2, 1);
                IsValid = true;
            }
            else if (ctools.getSubString_fromString(input, 4, 2) == "00" && (productCode >= 0 && productCode <= 99))
            {

                // The last digit "3" records that three manufacturer digits were kept.
                returnValue = ctools.getSubString_fromString(dataSubset, 0, 3) + ctools.getSubString_fromString(dataSubset_d31thru35, 3, 2) + "3";
                IsValid = true;
            }
            else if (ctools.getSubString_fromString(input, 5, 1) == "0" && (productCode >= 0 && productCode <= 9))
            {
                // The last digit "4" records that four manufacturer digits were kept.
                returnValue = ctools.getSubString_fromString(dataSubset, 0, 4) + ctools.getSubString_fromString(dataSubset_d31thru35, 4, 1) + "4";
                IsValid = true;
            }
            else if (ctools.getSubString_fromString(input, 5, 1) != "0" && (productCode >= 5 && productCode <= 9))
            {
                // The product digit 5–9 itself becomes the last digit, which keeps it apart from
                // the 0–4 markers above.
                returnValue = ctools.getSubString_fromString(dataSubset, 0, 5) + ctools.getSubString_fromString(dataSubset_d31thru35, 4, 1);
                IsValid = true;
            }
            else
            {
                IsValid = false;
                message = "UPC-A barcode could not be converted to UPC-E.";
                return "";
            }

            //wrap up with the Number System digit in front and the check digit at the end
            returnValue = digit + returnValue + checkDigit;


            return returnValue;
        }

        private string guardBarsBitpattern_UPC_E(bool leftSide, bool invertForIRbeam)
        {
            //Add 101 gaurd pattern for left side UPC-E barcode
            if (leftSide)
            {
                if (invertForIRbeam) return "010";
                else return "101";
            }
            else
            {
                // The right-side guard is 6 bits ("010101").
                if (invertForIRbeam) return "101010";
                else return "010101"; //UPC-E only
            }
        }

        private string returnpatternForDigit_UPC_E(string digit_b10, string EVEN_ODD, bool invertForIRbeam)
        {
            string pattern = "";

            //UPC-E characters must have wither the EVEN or ODD parity bit pattern.

            if (EVEN_ODD == "EVEN" || EVEN_ODD == "E")
            {
                switch (digit_b10)
                {
                    case "0":
                        pattern = "0100111"; break;
                    case "1":
                        pattern = "0110011"; break;
                    case "2":
                        pattern = "0011011"; break;
                    case "3":
                        pattern = "0100001"; break;
                    case "4":
                        pattern = "0011101"; break;
                    case "5":
                        pattern = "0111001"; break;
                    case "6":
                        pattern = "0000101"; break;
                    case "7":
                        pattern = "0010001"; break;
                    case "8":
                        pattern = "0001001"; break;
                    case "9":
                        pattern = "0010111"; break;
                }
            }
            else if (EVEN_ODD == "ODD" || EVEN_ODD == "O" || EVEN_ODD == "0")
            {
                switch (digit_b10)
                {
                    case "0":
                        pattern = "0001101"; break;
                    case "1":
                        pattern = "0011001"; break;
                    case "2":
                        pattern = "0010011"; break;
                    case "3":
                        pattern = "0111101"; break;
                    case "4":
                        pattern = "0100011"; break;
                    case "5":
                        pattern = "0110001"; break;
                    case "6":
                        pattern = "0101111"; break;
                    case "7":
                        pattern = "0111011"; break;
                    case "8":
                        pattern = "0110111"; break;
                    case "9":
                        pattern = "0001011"; break;
                }
            }

            string pattern2 = "";

            if (invertForIRbeam)
            {
                for (int j = 0; j < pattern.Length; j++)
                {
                    if (pattern.Substring(j, 1) == "1") pattern2 += "0";
                    else pattern2 += "1";
                }
                return pattern2;
            }

            else return pattern;
        }

        /// <summary>
        /// Maps the check digit to a 6-letter parity mask: number system 1 is the letter-by-letter
        /// complement of number system 0. Any other number system returns an empty string, and an
        /// unknown check digit also gives an empty string.
        /// </summary>
        private string UPC_E_Parity(string checkDigit, string numberSystem)
        {
            //EVEN PARITY: EEEOOO EEOEOO EEOOEO EEOOOE EOEEOO EOOEEO EOOOEE EOEOEO EOEOOE EOOEOE
            //ODD PARITY:  OOOEEE OOEOEE OOEEOE OOEEEO OEOOEE OEEOOE OEEEOO OEOEOE OEOEEO OEEOEO

            string returnString = "";

            if (numberSystem == "0")
            {
                switch (checkDigit)
                {
                    case "0":
                        returnString = "EEEOOO";
                        break;
                    case "1":
                        returnString = "EEOEOO";
                        break;
                    case "2":
                        returnString = "EEOOEO";
                        break;
                    case "3":
                        returnString = "EEOOOE";
                        break;
                    case "4":
                        returnString = "EOEEOO";
                        break;
                    case "5":
                        returnString = "EOOEEO";
                        break;
                    case "6":
                        returnString = "EOOOEE";
                        break;
                    case "7":
                        returnString = "EOEOEO";
                        break;
                    case "8":
                        returnString = "EOEOOE";
                        break;
                    case "9":
                        returnString = "EOOEOE";
                        break;
                }
            }
            else if (numberSystem == "1")
            {
                switch (checkDigit)
                {
                    case "0":
                        returnString = "OOOEEE";
                        break;
                    case "1":
                        returnString = "OOEOEE";
                        break;
                    case "2":
                        returnString = "OOEEOE";
                        break;
                    case "3":
                        returnString = "OOEEEO";
                        break;
                    case "4":
                        returnString = "OEOOEE";
                        break;
                    case "5":
                        returnString = "OEEOOE";
                        break;
                    case "6":
                        returnString = "OEEEOO";
                        break;
                    case "7":
                        returnString = "OEOEOE";
                        break;
                    case "8":
                        returnString = "OEOEEO";
                        break;
                    case "9":
                        returnString = "OEEOEO";
                        break;
                }
            }

            //error return value
            else
            {
                return "";
            }
            return returnString;
        }
        #endregion


        private bool ValidateIntInBase10(string input_s)
        {
            try
            {
                int value = System.Convert.ToInt32(input_s);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public double ConvertStringToDouble(string input)
        {
            try
            {
                input = input.Replace(",", "");
                input = input.Replace(" ", "");
                input = input.ToUpper();

                double returnDouble = 0;
                double coef = 1;
                double expSign = -1;
                double exp = 1;
                int iE = 0;
                int indexOfExpSIgn = 0;

                // Scientific input may use "x10" for the exponent, for example "1.5x10-3" becomes
                // "1.5E-3". Commas and spaces were already removed, so "1,000" reads as 1000.
                input = input.Replace("X10", "E");

                if (input.Contains("E"))
                {
                    iE = input.IndexOf("E") + 1;

                    indexOfExpSIgn = iE + 1;
                    // An "E" with nothing after it, or only a sign after it, returns 0 instead of
                    // throwing.
                    if (iE >= input.Length) return 0;

                    if (input.Substring(iE, 1) == "+")
                    {
                        expSign = 1;
                        indexOfExpSIgn = iE + 1;
                    }
                    else if (input.Substring(iE, 1) == "-")
                    {
                        expSign = -1;
                        indexOfExpSIgn = iE + 1;
                    }
                    else
                    {
                        // An exponent with no sign is positive, so "2E3" gives 2 × 10^3 = 2000.
                        indexOfExpSIgn = iE;
                        expSign = 1;
                    }
                    if (indexOfExpSIgn == input.Length) return 0;


                    //Get the exponent including its sign.  The sign is used as a multipleier.
                    string temper = input.Substring(indexOfExpSIgn);
                    exp = Convert.ToDouble(temper) * expSign;

                    //The coeffient is very easy going from string to type double: Just get all that is left exclusinge of the E charecter
                    string temper2 = input.Substring(0, iE - 1);
                    coef = Convert.ToDouble(temper2); //All good then do it

                    // 1.5E-3 gives 1.5 × 10^−3 = 0.0015.
                    returnDouble = coef * Math.Pow(10, exp);
                }
                else
                {
                    returnDouble = Convert.ToDouble(input);
                }
                return returnDouble;
            }
            catch
            {
                // Any parse failure returns 0, so callers cannot tell a bad string apart from a
                // real zero.
                return 0;
            }
        }

        public double ConvertStringToDouble(int BASE, string input)
        {
            double returnVal = 0;
            try
            {
                // Hex or binary text is parsed as a 32-bit integer. Values above int range, or
                // invalid text, give 0.
                int returnInt = Convert.ToInt32(input, BASE);
                returnVal = Convert.ToDouble(returnInt);
            }
            catch
            {
                returnVal = 0;
            }
            return returnVal;
        }

        private int returnInt32_fromStringposition(string inputString_b10, int OnebasedIndex)
        {
            //Convert the 11-charcter string of numbers into base_ integers
            OnebasedIndex -= 1; //parsring from 0

            // Every caller index assumes a string of at least 11 characters. Shorter input shows a
            // message box and counts as 0.
            if (inputString_b10.Length < 11)
            {
                MessageBox.Show("Invalid 11 digit input string.");
                return 0;
            }

            // OnebasedIndex has already been shifted to zero-based. An index beyond the string
            // length throws ArgumentOutOfRangeException, which the try block does not cover.
            string temper_s = inputString_b10.Substring(OnebasedIndex, 1);
            int temper_int = 0;

            try
            {
                temper_int = Convert.ToInt32(temper_s);
            }
            catch
            {
                MessageBox.Show("Invalid 11 digit input string.");
                return 0;
            }
            return temper_int;
        }

        public int ConvertToInt32(string input, int Base, ref bool IsValid)
        {
            int val = 0;
            try
            {
                IsValid = true;
                val = Convert.ToInt32(input, Base);
            }
            catch
            {
                IsValid = false;
            }
            return val;
        }

        public string getbarcodeTypeFromRecievedData_LS2208(string recievedData)
        {
            //should be 1 charecter in length
            //return a valid barcode type string

            string type = "";


            // Maps a one-letter scanner type code to a readable list of symbologies. Any other
            // value, including multi-character input, gives "UNKNOWN".
            switch (recievedData)
            {
                case "A":
                    type = "UPC-A, UPC-E, UPC-E1, EAN-8, EAN-13";
                    break;
                case "B":
                    type = "Code 39, Code 32";
                    break;
                case "C":
                    type = "Codabar";
                    break;
                case "D":
                    type = "Code 128";
                    break;
                case "E":
                    type = "Code 93";
                    break;
                case "F":
                    type = "Interleaved 2 of 5";
                    break;
                case "G":
                    type = "Discrete 2 of 5, or Discrete 2 of 5 IATA";
                    break;
                case "H":
                    type = "Code 11";
                    break;
                case "J":
                    type = "MSI";
                    break;
                case "K":
                    type = "UCC/EAN-128";
                    break;
                case "L":
                    type = "Bookland EAN";
                    break;
                case "M":
                    type = "Trioptic Code 39";
                    break;
                case "N":
                    type = "Coupon Code";
                    break;
                case "R":
                    type = "GS1 DataBar";
                    break;
                case "T":
                    type = "UCC Composite, TLC 39";
                    break;
                default:
                    type = "UNKNOWN";
                    break;
            }
            return type;
        }

        private string returnDigitFrompattern_b2_UPC_A(string sevenBitpattern_b2, string LEFT_RIGHT, bool invertForIRbeam)
        {

            // The lookup matches by trying digits 0–9 against the encoder table, so encoder and
            // decoder always use the same patterns.
            for (int i = 0; i <= 9; i++)
            {
                string pattern = returnpatternForDigit_UPC_A(i.ToString(), LEFT_RIGHT, invertForIRbeam);
                if (pattern == sevenBitpattern_b2) return i.ToString();
            }
            return "";
        }

        private string onesComplementStringBase2(string input_b2)
        {
            string pattern = "";
            for (int i = 0; i < input_b2.Length; i++)
            {
                if (input_b2.Substring(i, 1) == "1") pattern += "0";
                else pattern += "1";
            }
            return pattern;
        }

        /// <summary>
        /// Packs a string of '0'/'1' characters into hex text with the first bit as the most
        /// significant. The bit order is reversed once, and then each nibble is rebuilt by
        /// prepending its bits, so the two reversals cancel out. For example "10110000" reverses to
        /// "00001101", the nibbles come back as "0" and "B", and prepending gives "B0". That is the
        /// same as reading the input directly as binary.
        /// </summary>
        private static string StringBase2_Into_StringBase16(string StringBase2)
        {
            //String passed is Big-Endian so first conmvert to little-endian then convert to bae 16
            //All bits must be in multiples of 4

            string convertedData = "";

            //pad the string in increments of 4 until its is a multiple of 4

            int patternLength = 0;

            patternLength = StringBase2.Length;

            int patternLength_modulus_4 = patternLength % 4;

            int multipler=0;

            while (patternLength_modulus_4 != 0)
            {
                multipler++;
                patternLength++;
                patternLength_modulus_4 = patternLength % 4;
            }

            int newTotalLength=StringBase2.Length + multipler;

            // The input is left-padded with zeros up to a multiple of 4 bits, so "101" becomes
            // "0101" and then "5". Callers always pass 8 bits, so in practice each call yields
            // exactly two hex digits.
            StringBase2 = StringBase2.PadLeft(newTotalLength,'0');

            try
            {
                int bitCount = StringBase2.Length;
                for (int index = 0; index < bitCount; index++)
                {
                    char[] sdfds = StringBase2.ToCharArray();
                    // Any character other than '0' or '1' throws here on purpose, and the catch
                    // below then returns an empty string for the whole byte.
                    if (sdfds[index] != '0' && sdfds[index] != '1') Convert.ToInt32("sdkfj", 10);
                }
            }
            catch
            {
                return convertedData;
            }

            // extraLen is zero, so the zero-fill loop further down never runs and the output has
            // exactly one hex digit per 4 input bits.
            int extraLen = 0;

            char[] temperStringArray = new char[StringBase2.Length + extraLen];
            char[] StringBase2CharArray = StringBase2.ToCharArray();
            int indexOfLargeCharArray = StringBase2CharArray.Length - 1;
            char[] StringBase2CharArrayTemperBig = new char[StringBase2CharArray.Length];


            for (int i = 0; i < StringBase2CharArray.Length; i++)
            {
                StringBase2CharArrayTemperBig[i] = StringBase2CharArray[indexOfLargeCharArray];
                indexOfLargeCharArray--;
            }
            //Now lets resist the data to little endian and clip it off at the end of the register
            for (int i = 0; i < StringBase2CharArray.Length; i++)
            {
                temperStringArray[i] = StringBase2CharArrayTemperBig[i];
            }

            //now add the extra zeros if needed
            for (int i = temperStringArray.Length - 1; i > temperStringArray.Length - 1 - extraLen; i--)
            {
                temperStringArray[i] = '0';
            }

            //Now reorganize to from bit fields to base 16 digits
            string convertWork = "";
            for (int i = 0; i < temperStringArray.Length; i += 4)
            {
                string binaryString = "";
                for (int j = 0; j < 4; j++)
                {
                    if (temperStringArray[i + j] == '0') binaryString = "0" + binaryString;
                    else binaryString = "1" + binaryString;
                }
                int dataa = Convert.ToInt32(binaryString, 2);
                convertWork = Convert.ToString(dataa, 16) + convertWork;
            }

            convertedData = convertWork.ToUpper();

            return convertedData;

        }

        public static string StringBase16_Into_StringBase2(string WordBase16)
        {
            //returns a big-endian and left justified data set

            string returnValue = "";

            string backString = "";
            int dif = 0;
            Int64 val;

            // Each hex digit becomes 4 bits, most significant first. For example, "B0" becomes
            // "10110000". A non-hex character throws FormatException, and nothing here catches it.
            string[] pageArray = StringBase16_Into_ArrayOfStringBase16(WordBase16, 4, false);

            int pageCount = pageArray.Length;

            for (int index = 0; index < pageCount; index++)
            {
                val = Convert.ToInt64(pageArray[index], 16);
                backString = Convert.ToString(val, 2);
                dif = 4 - backString.Length; //nibble wide

                for (int j = 0; j < dif; j++)
                {
                    backString = "0" + backString;
                }
                returnValue += backString;
            }
            return returnValue;
        }

        public static string[] StringBase16_Into_ArrayOfStringBase16(string StringBase16, int NumberOfBitsInWord, bool LSBOfBitStreamGoesToIndex0)
        {
            string[] returnArray = new string[0];

            try
            {
                Convert.ToInt32(StringBase16.Length);
            }
            catch
            {
                return returnArray;
            }

            try
            {
                Convert.ToInt32(NumberOfBitsInWord);
            }
            catch
            {
                return returnArray;
            }

            // With 4-bit words each page is one hex digit, so the array has one entry per input
            // character. A word size that is not a multiple of 4 returns an array of empty
            // entries.
            string[] convertedArray = new string[StringBase16.Length / (NumberOfBitsInWord / 4)];

            //word length must be divisable by four because each base 16 digit is four bits wide thus bit fields of 16, 32, 64 bits are okay
            if (NumberOfBitsInWord % 4 != 0) return convertedArray;


            //Pad the string to lignment with register - thus also retain barcode signs otherwise chopps it off mismatch
            while ((StringBase16.Length % NumberOfBitsInWord / 8) != 0)
            {
                StringBase16 = "0" + StringBase16;
            }


            char[] tempCharArray = StringBase16.ToCharArray();

            //Page into segments the desired widths of the words
            int valueOfPageWidth = (NumberOfBitsInWord / 4);


            int valueIndex=0;
            // When true, the array is filled from the end, so the last hex digit lands at index 0.
            if (LSBOfBitStreamGoesToIndex0)
            {
                valueIndex = (convertedArray.Length - 1);
            }
            else
            {
                valueIndex = 0;
            }

            for (int index = 0; index < StringBase16.Length; index = index + valueOfPageWidth)
            {
                string valForArray = "";
                for (int j = 0; j < valueOfPageWidth; j++)
                {
                    string digitGet = Convert.ToString(tempCharArray[index + j]);
                    // Each digit is parsed and re-emitted, which normalizes it to upper case and
                    // throws on a non-hex character.
                    int val = Convert.ToInt32(digitGet, 16);
                    valForArray = valForArray + Convert.ToString(val, 16);
                }
                convertedArray[valueIndex] = valForArray.ToUpper();

                if (LSBOfBitStreamGoesToIndex0) valueIndex--;
                else valueIndex++;
            }

            return convertedArray;
        }

        public string convertStringByteArray_into_DelimitedString(string[] array, string delimiter)
        {
            string returnString = "";

            for (int i = 0; i < array.Length; i++)
            {
                // The delimiter goes between entries only, with none after the last. An empty
                // array gives "".
                if (i < array.Length - 1) returnString += (array[i] + delimiter);
                else returnString += array[i];
            }

            return returnString;
        }

        public string[] convertStringtoStringArray(string input, string delimiter)
        {
            // Null and empty input both return null rather than an empty array, and the Pronto
            // helpers test for that null.
            if (input == null) return null;
            if (input == "") return null;

            //"A57167D3" delimiter 4 - if no delimiter then each char is seperated

            string[] returnarray = new string[1];
            returnarray[0] = delimiter;

            // One trailing delimiter is removed so that the split does not produce an empty final
            // entry. Repeated delimiters still produce empty entries.
            if (input.Substring(input.Length - delimiter.Length, delimiter.Length) == delimiter) input = input.Substring(0, input.Length - delimiter.Length);
            string[] sfda = input.Split(returnarray, StringSplitOptions.None);
            return sfda;
        }

        public string calculate_BestIBT_RegisterValueFromPronto(ref bool IsValid, int BASE, string Pronto)
        {
            string[] pattern_array = convertStringtoStringArray(Pronto, " ");
            string[] dataCodePaternArray = this.getProntoSequenceDataPulsePairs(pattern_array);
            double carrierFrequency = this.getProntoCarrierFrequency(pattern_array);
            double legnalDataBitTime = calculateSmallest_ProntoPulseTime(dataCodePaternArray, (1 / carrierFrequency));

            double[,] doubleArray = calculate_BestIBT_RegisterValueAndErrorFromIRBeamEquation(ref IsValid, legnalDataBitTime, carrierFrequency);
            // Register values 0–63 are formatted as decimal for BASE 10 and as upper-case hex
            // without padding for BASE 16. Any other base returns an empty string.
            int indexOfIntegerValue = Convert.ToInt32(doubleArray[0, 0]);

            string regValue = "";
            if (BASE == 10) regValue = indexOfIntegerValue.ToString();
            else if (BASE == 16) regValue = indexOfIntegerValue.ToString("X");

            return regValue;
        }

        public double[,] calculate_BestIBT_RegisterValueAndErrorFromIRBeamEquation(ref bool IsValid, double desiredIBT_time_s, double desiredCarrierFrequency)
        {
            IsValid = false;
            // The IBT register is also 6 bits wide, so 64 candidates are tried.
            int maxVal = Convert.ToInt32(Math.Pow(2, 6));

            // The IBT time depends on the carrier, so the best carrier register is found first.
            // Every IBT candidate is then evaluated against that exact register rather than
            // against the requested frequency.
            double[,] temper = calculateBestCarrierRegisterValueAndErrorFromIRBeamEquation(ref IsValid, "Hz", desiredCarrierFrequency);

            // If no usable carrier was found, register 0 is returned with a 100 % error.
            if (!IsValid)
            {
                double[,] returnVal2 = new double[1, 2];
                returnVal2[0, 0] = 0;
                returnVal2[0, 1] = 100;
                return returnVal2;
            }

            int indexOfIntegerCarrierRegisterValue = Convert.ToInt32(temper[0, 0]);
            string CarrierRegValue = indexOfIntegerCarrierRegisterValue.ToString();

            double percentorError = 100;
            double indexThusfar = 0;
            double calculatedValue = 0;
            double calculatedResidualError = 0;

            for (int index = 0; index < maxVal; index++)
            {
                calculatedValue = this.calculate_IBT_TimeFromIRBeamEquation(10, index.ToString(), "s", CarrierRegValue);
                calculatedResidualError = 100 * (calculatedValue - desiredIBT_time_s) / desiredIBT_time_s;

                if (Math.Abs(calculatedResidualError) < Math.Abs(percentorError))
                {
                    percentorError = calculatedResidualError;
                    indexThusfar = Convert.ToDouble(index);
                }
            }

            // The same acceptance rule as the carrier search applies here: interior results always
            // pass, and edge results pass only below 2.
            if (indexThusfar > 0 && indexThusfar < Convert.ToDouble(maxVal - 1)) IsValid = true;
            else if (indexThusfar == 0 || indexThusfar == Convert.ToDouble(maxVal - 1))
            {
                if (Math.Abs(percentorError) < 2) IsValid = true;
                else IsValid = false;
            }
            else IsValid = false;

            double[,] returnVal = new double[1, 2];
            percentorError = Math.Round(percentorError, 1);
            returnVal[0, 1] = percentorError;
            returnVal[0, 0] = indexThusfar;
            return returnVal;
        }

        public double calculateIRBeamIBTbitTime__closestMatchFromDesired(ref bool IsValid, double desiredIBT_time,
            string unitsOfIBT, double desiredCarrierFrequency_Hz)
        {
            // The carrier register found here feeds the time calculation below. The IBT search
            // repeats the carrier search internally and reaches the same register.
            double[,] temper = calculateBestCarrierRegisterValueAndErrorFromIRBeamEquation(ref IsValid, "Hz",
                desiredCarrierFrequency_Hz);
            int ind = Convert.ToInt32(temper[0, 0]);

            if (!IsValid) return 0;

            double[,] IBT_and_Error = calculate_BestIBT_RegisterValueAndErrorFromIRBeamEquation(ref IsValid, desiredIBT_time, desiredCarrierFrequency_Hz);
            int IBT_RegisterValue = Convert.ToInt32(IBT_and_Error[0, 0]);

            double IBT_time = this.calculate_IBT_TimeFromIRBeamEquation(10, IBT_RegisterValue.ToString(), unitsOfIBT, ind.ToString());

            return IBT_time;
        }

        public double calculate_IBT_TimeFromIRBeamEquation(int BASE, string IBT, string units, string CarrierRegValue)
        {
            double carrierFrequency = calculateCarrierFrequencyFromIRBeamEquation(BASE, "Hz", CarrierRegValue);
            int i_IBT_int = Convert.ToInt32(IBT, BASE);
            double d_IBT_int = Convert.ToDouble(i_IBT_int);
            double carrierPeriod = 1 / carrierFrequency;
            // Bit time = half a carrier period × (IBT + 1). At 38,281 Hz the half period is 13.06
            // µs, so IBT = 0 gives 13.1 µs and IBT = 63 gives 836 µs.
            double IBT_Seconds = carrierPeriod / 2 * (d_IBT_int + 1);
            units = units.ToUpper();
            // Unit strings are compared in upper case. "s" is rounded to 9 decimals, "us" to 0.1
            // and "ms" to 0.001. Any other unit shows a message box and returns the unrounded
            // seconds.
            if (units == "S")
            {
                IBT_Seconds = Math.Round(IBT_Seconds, 9);
                return IBT_Seconds;
            }
            else if (units == "US")
            {
                IBT_Seconds = IBT_Seconds * Math.Pow(10, 6);
                IBT_Seconds = Math.Round(IBT_Seconds, 1);
                return IBT_Seconds;
            }
            else if (units == "MS")
            {
                IBT_Seconds = IBT_Seconds * Math.Pow(10, 3);
                IBT_Seconds = Math.Round(IBT_Seconds, 3);
                return IBT_Seconds;
            }

            else
            {
                MessageBox.Show("Error in:   calculate_IBT_TimeFromIRBeamEquation()");
                return IBT_Seconds;
            }
        }

        public double calculate_IBT_TimeFromIRBeamEquation(int BASE, string IBT, string units, double f_Carrier_Hz)
        {
            double carrierFrequency = f_Carrier_Hz;
            int i_IBT_int = Convert.ToInt32(IBT, BASE);
            double d_IBT_int = Convert.ToDouble(i_IBT_int);
            double carrierPeriod = 1 / carrierFrequency;
            // This overload uses the same bit-time equation, but takes the carrier directly in Hz
            // instead of as a register value.
            double IBT_Seconds = carrierPeriod / 2 * (d_IBT_int + 1);
            units = units.ToUpper();
            if (units == "S")
            {
                IBT_Seconds = Math.Round(IBT_Seconds, 9);
                return IBT_Seconds;
            }
            else if (units == "US")
            {
                IBT_Seconds = IBT_Seconds * Math.Pow(10, 6);
                IBT_Seconds = Math.Round(IBT_Seconds, 1);
                return IBT_Seconds;
            }
            else if (units == "MS")
            {
                IBT_Seconds = IBT_Seconds * Math.Pow(10, 3);
                IBT_Seconds = Math.Round(IBT_Seconds, 3);
                return IBT_Seconds;
            }

            else
            {
                MessageBox.Show("Error in:   calculate_IBT_TimeFromIRBeamEquation()");
                return IBT_Seconds;
            }
        }

        public string calculateIRBeamIBTbitTime__closestMatchFromDesired(ref bool IsValid, string desiredIBT_time,
            string unitsOfIBT, string desiredCarrierFrequency)
        {
            double desiredCarr = this.ConvertStringToDouble(desiredCarrierFrequency);
            double desiredIBT = this.ConvertStringToDouble(desiredIBT_time);

            // The desired carrier is first snapped to an achievable frequency. The IBT search then
            // works from that calibrated value.
            desiredCarr = this.calculateIRBeamCarrierFrequency__closestMatchFromDesired(ref IsValid, "Hz", desiredCarr);

            if (!IsValid) return "";

            return this.calculateIRBeamIBTbitTime__closestMatchFromDesired(ref IsValid, desiredIBT, unitsOfIBT, desiredCarr).ToString();
        }

        public string calculateIRBeamIBTbitTime__closestMatchFromDesired_us(ref bool IsValid, string desiredIBT_time,
            string desiredCarrierFrequency)
        {
            double desiredCarr = this.ConvertStringToDouble(desiredCarrierFrequency);
            double desiredIBT = this.ConvertStringToDouble(desiredIBT_time);

            desiredCarr = this.calculateIRBeamCarrierFrequency__closestMatchFromDesired(ref IsValid, "Hz", desiredCarr);

            if (!IsValid) return "";

            // The time is requested in seconds.
            double calibratedVal = this.calculateIRBeamIBTbitTime__closestMatchFromDesired(ref IsValid, desiredIBT, "s", desiredCarr);

            // The result is treated as seconds and scaled to microseconds, for example 0.000801
            // becomes "801.00".
            calibratedVal = calibratedVal * Math.Pow(10, 6);

            return calibratedVal.ToString(".00");
        }

        public string calculate_BestCarrier_RegisterValueFromPronto(ref bool IsValid, int BASE, string Pronto)
        {
            string[] pattern_array = convertStringtoStringArray(Pronto, " ");
            string[] dataCodePaternArray = this.getProntoSequenceDataPulsePairs(pattern_array);
            double carrierFrequency = this.getProntoCarrierFrequency(pattern_array);
            double[,] doubleArray =
                calculateBestCarrierRegisterValueAndErrorFromIRBeamEquation(ref IsValid, "Hz",
                    carrierFrequency);
            int indexOfIntegerValue = Convert.ToInt32(doubleArray[0, 0]);

            //get the value in Base10 or Base16
            string regValue = "";
            // For BASE 16, register 47 becomes "2F". Bases other than 10 and 16 give an empty
            // string.
            if (BASE == 10) regValue = indexOfIntegerValue.ToString();
            else if (BASE == 16) regValue = indexOfIntegerValue.ToString("X");

            return regValue;
        }

        public double calculateCarrierFrequencyFromIRBeamEquation(int BASE, string units, string CARRIER)
        {
            double fundamentalClockFrequency = 3.675 * (Math.Pow(10, 6));
            int i_carrier_int = Convert.ToInt32(CARRIER, BASE);
            double d_Cerrier_int = Convert.ToDouble(i_carrier_int);
            // Carrier equation: f = 3.675 MHz / (2 × (n + 1)), where n is the carrier register.
            // For example, n = 0 gives 1,837,500 Hz, n = 47 gives 3,675,000 / 96 = 38,281 Hz, and
            // n = 63 gives 3,675,000 / 128 ≈ 28,711 Hz.
            double carrierFrequency = fundamentalClockFrequency / (2 * (1 + d_Cerrier_int));
            units = units.ToUpper();
            if (units == "HZ")
            {
                carrierFrequency = Math.Round(carrierFrequency, 0);
                return carrierFrequency;
            }
            else if (units == "KHZ")
            {
                carrierFrequency = carrierFrequency / (1000);
                carrierFrequency = Math.Round(carrierFrequency, 3);
                return carrierFrequency;
            }
            else
            {
                MessageBox.Show("Error in   calculateCarrierFrequencyFromIRBeamEquation()");
                return carrierFrequency;
            }
        }

        public double[,] calculateBestCarrierRegisterValueAndErrorFromIRBeamEquation(ref bool IsValid, string units,
            double desiredCarrierFrequency)
        {
            IsValid = false;
            units = units.ToUpper();

            if (units == "KHZ") desiredCarrierFrequency = desiredCarrierFrequency * 1000;

            double percentorError = 100;
            double indexThusfar = 0;
            // The register is searched over 2^6 = 64 values, from 0 to 63.
            int maxVal = Convert.ToInt32(Math.Pow(2, 6));

            double calculatedValue = 0;
            double calculatedResidualError = 0;


            // Exhaustive search for the register whose frequency is closest to the desired one.
            // For a desired 38,000 Hz, n = 47 gives 38,281 Hz (+0.74 %) and n = 48 gives 37,500 Hz
            // (−1.3 %), so 47 is kept.
            for (int index = 0; index < maxVal; index++)
            {
                calculatedValue = this.calculateCarrierFrequencyFromIRBeamEquation(10, "Hz", index.ToString());
                calculatedResidualError = 100 * (calculatedValue - desiredCarrierFrequency) / desiredCarrierFrequency;

                // A strict comparison keeps the lowest register among equal errors. The starting
                // value of 100 % means any register that is more than 100 % off is never chosen,
                // and index 0 is then returned.
                if (Math.Abs(calculatedResidualError) < Math.Abs(percentorError))
                {
                    percentorError = calculatedResidualError;
                    indexThusfar = Convert.ToDouble(index);
                }
            }

            // A best match that lands inside the range is accepted regardless of its error. A
            // match on the boundary (0 or 63) is accepted only when its error is below 2, because
            // a target beyond the range also ends up on the edge.
            if (indexThusfar > 0 && indexThusfar < Convert.ToDouble(maxVal - 1)) IsValid = true;
            else if (indexThusfar == 0 || indexThusfar == Convert.ToDouble(maxVal - 1))
            {
                if (Math.Abs(percentorError) < 2) IsValid = true;
                else IsValid = false;
            }

            else IsValid = false;

            // The result is a 1×2 array: [0,0] holds the register value and [0,1] holds the signed
            // percent error rounded to 0.1.
            double[,] returnVal = new double[1, 2];
            returnVal[0, 0] = indexThusfar;
            percentorError = Math.Round(percentorError, 1);
            returnVal[0, 1] = percentorError;
            return returnVal;
        }

        public double calculateIRBeamCarrierFrequency__closestMatchFromDesired(ref bool IsValid, string units,
            double desiredCarrierFrequency)
        {
            double[,] returnArray =
                calculateBestCarrierRegisterValueAndErrorFromIRBeamEquation(ref IsValid, units, desiredCarrierFrequency);
            int ind = Convert.ToInt32(returnArray[0, 0]);
            double calibratedFrequency = this.calculateCarrierFrequencyFromIRBeamEquation(10, units, ind.ToString());
            return calibratedFrequency;
        }

        public string calculateIRBeamCarrierFrequency__closestMatchFromDesired(ref bool IsValid,
            string desiredCarrierFrequency)
        {
            //The DeistableCarrierFrequency string sets the "units" to Hz so all conversions performed inside calculateIRBeamCarrierFrequency__closestMatchFromDesired must use these units
            double desiredCarrFreq_d = this.ConvertStringToDouble(desiredCarrierFrequency);
            // The result is formatted with a group separator, for example 38281 becomes "38,281"
            // in a culture that uses commas.
            return
                this.calculateIRBeamCarrierFrequency__closestMatchFromDesired(ref IsValid, "Hz", desiredCarrFreq_d)
                    .ToString("00,000");
        }

        public string[] generate__Scorpion4_RegisterBitPatternFormProntoSequenceOne(ref bool IsValid, string Pronto)
        {
            //NOTE THIS FUNCTION DOSE NOT WORK AS INTENDED UNLESS ALL of the SEQUENCE ONE Values 
            //IN IN PAIRS


            //Prono clode provides the paring of pulse train and pulse height with carrier frequency and base clock multiplier
            //This also remains the fastest data train pulse height given the possible resolution of the carrier equation limits the precision of the 
            //fastest data train time.  1264 Hz / 8 == 788us, 1248Hz / 8 = 801us thus by using 8-bit widths of the CODE39 character set and CODE-128 character set
            //it is prossible to retain 1/8 the resolution of the Scorpion IR module data stream as well as the quality of the finest barcode bit time using the Pelvitix-Talk about brcode generator.

            //eg: 01 10 0020 0040 002 006C 0034 0034 0034 0068 0034 34......
            //the predecoded array is shorter than the full pronto hex code as the only carrier and timing date is needed to form the newest barcode


            string[] pattern_array = convertStringtoStringArray(Pronto, " ");
            // Sequence one alone is converted, with its own shortest burst as the bit time.
            string[] seqenceOne = this.getProntoSequenceONEPulsePairs(pattern_array);

            if (seqenceOne == null || seqenceOne.Length == 0)
            {
                string[] empty = new string[0];
                return empty;
            }

            double carrierFrequency = this.getProntoCarrierFrequency(pattern_array);
            double calibratedFrequency = calculateIRBeamCarrierFrequency__closestMatchFromDesired(ref IsValid, "Hz", carrierFrequency);
            // The carrier match result is not used further here, but IsValid is still written by
            // that call.
            double legnalDataBitTime = calculateSmallest_ProntoPulseTime(seqenceOne, 1 / carrierFrequency);

            //From Pronto Code: Compute the word,  representing the digit values of the carrier period as integer multples of the IR barcode bit stream digit values
            double[] seqeneceOneValues = ConvertProntoSequeneArray_Into_ArrayOfItemTimes(seqenceOne, 1 / carrierFrequency);

            //Now these vlaues are multiples of the fastest time (carrier period) which taken in whole integers form again the periodicity of the shortest pulse time 
            //Compuare the ARRAY_ITEM_TIME with the fastest pulse smalest pulse time and then round this to a whole number can represent the number of 
            //pulses based upon this IR beams settings, and reliably be represented within the resolution of limits of the carriere equation.
            string registerREcoords = Convert_ArrayOfItemTimes_into_IRBeamRAMString(seqeneceOneValues, legnalDataBitTime);

            int bitStreamLen = registerREcoords.Length;
            int maxElementsInBinaryStreamArray = bitStreamLen / 8;

            string[] binaryStreamArray = new string[maxElementsInBinaryStreamArray];

            string bitstram_byte = "";

            //Place the data into the little-endian array
            for (int index = 0, bitStreamArrayIndex = 0; bitStreamArrayIndex < maxElementsInBinaryStreamArray; bitStreamArrayIndex++)
            {
                bitstram_byte = "";
                for (int i = 0; i < 8; i++)
                {
                    bitstram_byte += registerREcoords.Substring(index, 1);
                    index++;
                }
                binaryStreamArray[bitStreamArrayIndex] = cBarcode.StringBase2_Into_StringBase16(bitstram_byte);
            }

            return binaryStreamArray;
        }

        public string[] generate__Scorpion4_RegisterBitPatternFormProntoSequenceTwo(ref bool IsValid, string Pronto)
        {
            //NOTE THIS FUNCTION DOSE NOT WORK AS INTENDED UNLESS ALL of the SEQUENCE TWO Values 
            //IN IN PAIRS

            //Prono clode provides the paring of pulse train and pulse height with carrier frequency and base clock multiplier
            //This also remains the fastest data train pulse height given the possible resolution of the carrier equation limits the precision of the 
            //fastest data train time.  1264 Hz / 8 == 788us, 1248Hz / 8 = 801us thus by using 8-bit widths of the CODE39 character set and CODE-128 character set
            //it is prossible to retain 1/8 the resolution of the Scorpion IR module data stream as well as the quality of the finest barcode bit time using the Pelvitix-Talk about brcode generator.

            //eg: 01 10 0020 0040 002 006C 0034 0034 0034 0068 0034 0034......
            //the predecoded array is shorter than the full pronto hex code as the only carrier and timing date is needed to form the newest barcode
            //sequence ONE them sequence TWO == messages


            string[] pattern_array = convertStringtoStringArray(Pronto, " ");
            // Sequence two alone is converted, with its own shortest burst as the bit time.
            string[] seqenceTWO = this.getProntoSequenceTWOPulsePairs(pattern_array);

            if (seqenceTWO == null || seqenceTWO.Length == 0)
            {
                string[] empty = new string[0];
                return empty;
            }


            double carrierFrequency = this.getProntoCarrierFrequency(pattern_array);
            double calibratedFrequency = calculateIRBeamCarrierFrequency__closestMatchFromDesired(ref IsValid, "Hz", carrierFrequency);
            double legnalDataBitTime = calculateSmallest_ProntoPulseTime(seqenceTWO, 1 / carrierFrequency);


            //From Pronto Code: Compute the word,  representing the digit values of the carrier period as integer multples of the IR barcode bit stream digit values
            double[] seqeneceOneValues = ConvertProntoSequeneArray_Into_ArrayOfItemTimes(seqenceTWO, 1 / carrierFrequency);


            //Now these vlaues are multiples of the fastest time (carrier period) which taken in whole integers form again the periodicity of the shortest pulse time 
            //Compuare the ARRAY_ITEM_TIME with the fastest pulse smalest pulse time and then round this to a whole number can represent the number of 
            //pulses based upon this IR beams settings, and reliably be represented within the resolution of limits of the carriere equation.
            string registerREcoords = Convert_ArrayOfItemTimes_into_IRBeamRAMString(seqeneceOneValues, legnalDataBitTime);

            int bitStreamLen = registerREcoords.Length;
            int maxElementsInBinaryStreamArray = bitStreamLen / 8;

            string[] binaryStreamArray = new string[maxElementsInBinaryStreamArray];

            string bitstram_byte = "";

            //Place the data into the little-endian array
            for (int index = 0, bitStreamArrayIndex = 0; bitStreamArrayIndex < maxElementsInBinaryStreamArray; bitStreamArrayIndex++)
            {
                bitstram_byte = "";
                for (int i = 0; i < 8; i++)
                {
                    bitstram_byte += registerREcoords.Substring(index, 1);
                    index++;
                }
                binaryStreamArray[bitStreamArrayIndex] = cBarcode.StringBase2_Into_StringBase16(bitstram_byte);
            }

            return binaryStreamArray;
        }


        public string[] generate__Scorpion4_RegisterBitPatternFormProntoSequence(ref bool IsValid, string Pronto)
        {
            //NOTE THIS FUNCTION DOSE NOT WORK AS INTENDED UNLESS ALL of the SEQUENCE ONE and SEQUENCE TWO is taken into consideration

            IsValid = false;


            string[] empty = new string[0];
            if (Pronto == null) return empty;
            if (Pronto == "") return empty;

            Pronto = Pronto.Trim();

            //Prono code provides the paring of pulse train and pulse height with carrier frequency and base clock multiplier
            //This also remains the fastest data train pulse height given the possible resolution of the carrier equation limits the precision of the 
            //fastest data train time.  1264 Hz / 8 == 788us, 1248Hz / 8 = 801us thus by using 8-bit widths of the CODE39 character set and CODE-128 character set
            //it is prossible to retain 1/8 the resolution of the Scorpion IR module data stream as well as the quality of the finest barcode bit time using the Pelvitix-Talk about brcode generator.

            //eg: 01 10 0020 0040 002 006C 0034 0034 0034 0068 0034 0034......
            //the predecoded array is shorter than the full pronto hex code as the only carrier and timing date is needed to form the newest barcode
            //sequence ONE them sequence TWO == messages


            string[] pattern_array = convertStringtoStringArray(Pronto, " ");

            string[] seqenceOne = this.getProntoSequenceONEPulsePairs(pattern_array);
            string[] seqenceTWO = this.getProntoSequenceTWOPulsePairs(pattern_array);

            string[] dataCodePaternArray = this.getProntoSequenceDataPulsePairs(pattern_array);

            if (dataCodePaternArray.Length == 0)
            {
                return empty;
            }


            //The carrier frequecy is invariant
            double carrierFrequency = this.getProntoCarrierFrequency(pattern_array);
            // Only the return value is used here. A calibrated frequency of 0 ends the conversion
            // with an empty array.
            double calibratedFrequency = calculateIRBeamCarrierFrequency__closestMatchFromDesired(ref IsValid, "Hz", carrierFrequency);

            if (calibratedFrequency == 0) return empty;

            // The shortest duration is taken from both sequences combined, so both share one bit
            // time.
            double legnalDataBitTime = calculateSmallest_ProntoPulseTime(dataCodePaternArray, 1 / carrierFrequency);

            if (legnalDataBitTime == 0) return empty;


            //From Pronto Code: Compute the word,  representing the digit values of the carrier period as integer multples of the IR barcode bit stream digit values
            double[] seqeneceOneValues = ConvertProntoSequeneArray_Into_ArrayOfItemTimes(dataCodePaternArray, 1 / carrierFrequency);



            //Now these vlaues are multiples of the fastest time (carrier period) which taken in whole integers form again the periodicity of the shortest pulse time 
            //Compuare the ARRAY_ITEM_TIME with the fastest pulse smalest pulse time and then round this to a whole number can represent the number of 
            //pulses based upon this IR beams settings, and reliably be represented within the resolution of limits of the carriere equation.
            string registerREcoords = Convert_ArrayOfItemTimes_into_IRBeamRAMString(seqeneceOneValues, legnalDataBitTime);

            // Only whole bytes are emitted. A stream of 4 mod 8 bits loses its last nibble.
            int bitStreamLen = registerREcoords.Length;
            int maxElementsInBinaryStreamArray = bitStreamLen / 8;

            string[] binaryStreamArray = new string[maxElementsInBinaryStreamArray];

            string bitstram_byte = "";

            //Place the data into the little-endian array
            for (int index = 0, bitStreamArrayIndex = 0; bitStreamArrayIndex < maxElementsInBinaryStreamArray; bitStreamArrayIndex++)
            {
                bitstram_byte = "";
                for (int i = 0; i < 8; i++)
                {
                    bitstram_byte += registerREcoords.Substring(index, 1);
                    index++;
                }
                binaryStreamArray[bitStreamArrayIndex] = cBarcode.StringBase2_Into_StringBase16(bitstram_byte);
            }

            // IsValid is set to true here whenever a pattern is produced, which overrides the
            // result of the carrier match above.
            IsValid = true;
            return binaryStreamArray;
        }

        public string Convert_ArrayOfItemTimes_into_IRBeamRAMString(double[] t_item, double t_IBT_IRBeam)
        {
            //returns a string which needs to be converted into an IRBeam-RAM string

            bool currentBit = true; //1 or mark, 0 or space, start with mark

            double[] t_itemError = new double[t_item.Length];

            double tester_item = 0;
            double divider_item = 0;
            string superPattern = "";


            for (int i = 0; i < t_item.Length; i++)
            {

                // Each duration is expressed as a whole number of IR bit times: round(t / IBT).
                // For example, with a 0.5 ms bit time, 1.26 ms gives 2.52, which rounds to 3 bits.
                divider_item = t_item[i] / t_IBT_IRBeam;

                tester_item = Math.Round(divider_item, 0);

                t_itemError[i] = 100 * (t_item[i] - (tester_item * t_IBT_IRBeam)) / t_item[i];

                //pattern is to be appened alternating between marks (1) and spaces (0), one bit per IR beam bit time

                string pattern = "";
                // A duration shorter than half a bit time rounds to 0 and adds no bits. Its
                // mark/space phase still flips afterwards, so the next item takes the opposite
                // level.
                for (int j = 0; j < Convert.ToInt32(tester_item); j++)
                {
                    if (currentBit) pattern += "1";
                    else pattern += "0";
                }
                // The level flips after every item, whatever its length, because the input
                // strictly alternates mark and space starting with a mark.
                currentBit = !currentBit;
                superPattern += pattern;
            }

            //word must be integer multiple of four bits wide

            if (superPattern.Length % 4 != 0)
            {
                // The stream is padded with zeros (space) to a whole number of nibbles. The
                // pattern generators below then read only whole bytes, so up to 4 trailing bits of
                // an odd-nibble stream are dropped.
                do
                {
                    superPattern += "0";
                } while (superPattern.Length % 4 != 0);
            }

            return superPattern;
        }

        public double[] ConvertProntoSequeneArray_Into_ArrayOfItemTimes(string[] prontoSequence, double ProntoCarrierPeriod)
        {
            //Converts each code sequence value into absilute time PRONTO_CODE_seconds then returns an array of these values

            double[] retArray = new double[prontoSequence.Length];
            for (int index = 0; index < prontoSequence.Length; index++)
            {
                // Each Pronto duration word counts carrier periods. For example, 0x0034 = 52
                // periods at 26.3 µs is about 1.37 ms. A word that does not parse becomes 0
                // seconds.
                retArray[index] = this.ConvertStringToDouble(16, prontoSequence[index]) * ProntoCarrierPeriod;
            }
            return retArray;
        }

        public string calculateISLEN_fromRAM(string[] RAMPattern_b16, int BASE)
        {
            //Evaluate the data stream, stream=size of array in bytes*2 then subtract one actually since the ISLEN (forward) register is really (reverse) register index
            //convert the final value into a hex string byte.

            if (RAMPattern_b16 == null) return "00";
            if (RAMPattern_b16.Length == 0) return "00";

            string retVal = "";
            int bitStreamLength = 0;

            // Register value = bytes × 2 − 1. For example, 15 bytes gives 29, which is "1D" in hex
            // with padding to two digits. A null or empty array gives "00".
            if ((RAMPattern_b16.Length * 2) >= 1) bitStreamLength = (RAMPattern_b16.Length * 2) - 1; //four bit nibbles
            else bitStreamLength = 0;

            if (BASE == 10) retVal = bitStreamLength.ToString();
            else if (BASE == 16)
            {
                retVal = bitStreamLength.ToString("X");
                //pad the front of the charecter with a zero if the character length is equal to 1
                retVal = retVal.PadLeft(2, '0');
            }

            return retVal;
        }

        public string calculateISLEN_fromRAM(string RAMPattern_b16, int BASE, string delimiter)
        {
            string[] RAMPattern_b16_array = convertStringtoStringArray(RAMPattern_b16, delimiter);
            //return number of bytes
            string val = calculateISLEN_fromRAM(RAMPattern_b16_array, BASE);
            return val;
        }

        public double calculatePulseDistanceTimeFromPulseDistance(string ProntoPulseDistance_b16, double ProntoCarrierPeriod)
        {
            double convDouble = this.ConvertStringToDouble(16, ProntoPulseDistance_b16);

            return ProntoCarrierPeriod * convDouble;
        }

        public string getsmallestPulseDistanceCountValueFromProntoSequence(string[] sequence)
        {
            string[,] bin = this.sortElementsIntoBins(sequence);

            string lowestValue = bin[0, 0];

            // The bins are compared as hex numbers, not as text, so "00AB" ranks above "0034".
            for (int i = 0; i < bin.GetLength(0); i++) if (Convert.ToInt32(bin[i, 0], 16) < Convert.ToInt32(lowestValue, 16)) lowestValue = bin[i, 0];

            return lowestValue;
        }

        public double calculateSmallest_ProntoPulseTime(string[] prontoSequence, double ProntoCarrierPeriod)
        {
            if (prontoSequence == null) return 0;
            if (prontoSequence.Length == 0) return 0;

            // The shortest burst in the sequence sets the bit time. All other durations are
            // rounded to multiples of it, so one very short outlier makes the output stream
            // longer.
            string smallest16 = this.getsmallestPulseDistanceCountValueFromProntoSequence(prontoSequence);
            double smallest10 = this.ConvertStringToDouble(16, smallest16);

            return smallest10 * ProntoCarrierPeriod;
        }

        public double getProntoBitTime(string pronto)
        {
            string[] fromConvertedCodes_pronto_b16 = convertStringtoStringArray(pronto, " ");

            double carrieFrequency = this.getProntoCarrierFrequency(fromConvertedCodes_pronto_b16);
            carrieFrequency = Math.Round(carrieFrequency, 0);

            string[] dataPulseArray = this.getProntoSequenceDataPulsePairs(fromConvertedCodes_pronto_b16);
            // The carrier is rounded to whole Hz before its period is used, and the returned time
            // is rounded to 0.1 µs.
            double smallestPulse_time_s = this.calculateSmallest_ProntoPulseTime(dataPulseArray, (1 / (carrieFrequency)));
            smallestPulse_time_s = Math.Round(smallestPulse_time_s, 7);

            return smallestPulse_time_s;
        }

        public string[] getProntoSequenceTWOPulsePairs(string[] pronto)
        {
            if (pronto == null) return null;
            if (pronto.Length == 0) return null;

            // Pronto layout: [0] is the format word, [1] the frequency, [2] the number of burst
            // pairs in sequence one, [3] the number in sequence two, and durations start at [4].
            // Sequence two therefore starts after 2 × pronto[2] words. For example, with pronto[2]
            // = 0x0022 it starts at index 4 + 68 = 72.
            int totalLength = 2 * Convert.ToInt32(pronto[3],16);

            int shiftTOSequenceTwoDataString = 2 * Convert.ToInt32(pronto[2], 16);

            string[] actualPulseDataString = new string[totalLength];

            // The array must hold at least 4 + 2 × (pronto[2] + pronto[3]) entries. Fewer entries
            // throw an IndexOutOfRangeException.
            for (int i = 0; i < totalLength; i++) actualPulseDataString[i] = pronto[4 + shiftTOSequenceTwoDataString + i];

            return actualPulseDataString;
        }

        public string[] getProntoSequenceONEPulsePairs(string[] pronto)
        {
            if (pronto == null) return null;
            if (pronto.Length == 0) return null;

            // Pairs are counted in hex, and each pair contributes two words, one mark and one
            // space.
            int totalLength = 2 * Convert.ToInt32(pronto[2], 16);

            string[] actualPulseDataString = new string[totalLength];

            for (int i = 0; i < totalLength; i++) actualPulseDataString[i] = pronto[4 + i];

            return actualPulseDataString;
        }

        public string[] getProntoSequenceDataPulsePairs(string[] pronto)
        {
            /*0000 = from sequence 1011 0012 0034 0068 0069 0034 321 0022 0039 00AB
                   0000 0006 007C 0034 0032 0034 0098 0034 0032 0034 24DA 42EC
            */
            if (pronto == null) return null;
            if (pronto.Length == 0) return null;

            string[] seqenceOne = this.getProntoSequenceONEPulsePairs(pronto);
            string[] seqeneceTwo = this.getProntoSequenceTWOPulsePairs(pronto);

            int indexCounter = 0;
            // Sequence one comes first and sequence two follows, with order preserved, so marks
            // and spaces keep alternating from a mark.
            string[] returnArray = new string[seqenceOne.Length + seqeneceTwo.Length];

            for (int i = 0; i < seqenceOne.Length; i++)
            {
                returnArray[i] = seqenceOne[i];
                indexCounter++;
            }
            for (int i = 0; i < seqeneceTwo.Length; i++)
            {
                returnArray[indexCounter] = seqeneceTwo[i];
                indexCounter++;
            }
            return returnArray;
        }

        public double getProntoCarrierFrequency(string[] pronto)
        {
            //Calculates the bente Pronto carrier frequency.

            bool isValid = true;

            // pronto[1] is the Pronto frequency word in hex. The carrier in Hz is 1,000,000 /
            // (word × 0.241246). For example, 0x006D = 109 gives 109 × 0.241246 = 26.296 µs, which
            // is about 38,029 Hz.
            int value = this.ConvertToInt32(pronto[1], 16, ref isValid); //bente 0.241246
            // A word that does not parse gives 0 Hz. Callers that divide by this value then get
            // infinity, not an exception.
            if (isValid)
            {
                double carrierConstant = Convert.ToDouble(value);
                double carrierFrequency = 1000000/((carrierConstant) * 0.241246);
                return carrierFrequency;
            }
            else return 0;
        }

        public double getProntoCarrierFrequency(string pronto)
        {
            //Calculates the bente Pronto carrier frequency.

            string[] prontoArray = convertStringtoStringArray(pronto, " ");

            double carrierval = getProntoCarrierFrequency(prontoArray);

            carrierval = Math.Round(carrierval, 0);

            return carrierval;



        }

        public double getProntoCarrierPeriod(string[] pronto)
        {
            //Calculates the bente Pronto carrier period.

            return 1 / getProntoCarrierFrequency(pronto);

        }

        public bool IsProntoCodeLearned(string[] pronto)
        {
            // A format word of "0000" is the Pronto learned-code format. The check is an exact,
            // case-sensitive text match.
            if (pronto[0] == "0000") return true;
            else return false;
        }

        /// <summary>
        /// Swaps any out-of-order neighbor pair and then restarts from the top, until a full pass
        /// finds no swap. The bin array is sorted in place and also returned.
        /// </summary>
        private string[,] sortBinsAssending(string[,] bin)
        {
            string[,] returnVal = new string[0, 0];
            if (bin == null) return returnVal;
            if (bin.Length == 0) return returnVal;

            int[] sortedArray = new int[bin.GetLength(0)];
            bool sorted = false;
            string tempStringPattern = "";
            string tempCountStringPattern = "";

            int dataHere = 0;
            int dataBehind = 1;
            do
            {
                // Counts are compared as integers, so "10" ranks above "9".
                if (Convert.ToInt32(bin[dataBehind, 1]) < Convert.ToInt32(bin[dataHere, 1]))
                {
                    tempStringPattern = bin[dataHere, 0];
                    tempCountStringPattern = bin[dataHere, 1];

                    bin[dataHere, 0] = bin[dataBehind, 0];
                    bin[dataHere, 1] = bin[dataBehind, 1];

                    bin[dataBehind, 0] = tempStringPattern;
                    bin[dataBehind, 1] = tempCountStringPattern;


                    //reset the sorting order as we have to resortt the bins agian
                    dataHere = 0;
                    dataBehind = 1;
                }
                else
                {
                    dataBehind += 1;
                    dataHere += 1;
                }

                if (dataBehind >= bin.GetLength(0)) sorted = true;
            }
            while (!sorted);

            return bin;
        }

        /// <summary>
        /// Counts how often each distinct value occurs and returns [value, count] rows, sorted
        /// ascending by count.
        /// </summary>
        public string[,] sortElementsIntoBins(string[] input)
        {
            string[,] returnVal = new string[0, 0];

            if (input == null) return returnVal;
            if (input.Length == 0) return returnVal;


            int count = 0;
            string containerString = "";

            string hitCountString = "";
            //The diffferent strings of values being processed like placing charecters into different bins
            for (int i = 0; i < input.Length; i++)
            {
                //If the container dosent have a string yet
                if (!containerString.Contains(input[i]))
                {
                    containerString = containerString + input[i] + " ";

                    //Store how many times he string is in the list
                    for (int j = 0; j < input.Length; j++)
                    {
                        if (input[j] == input[i]) count++;
                    }
                    hitCountString = hitCountString + count.ToString() + " ";
                    count = 0;
                }
            }
            hitCountString = hitCountString.Trim();
            containerString = containerString.Trim();

            // The names are swapped relative to their contents: hitArray holds the values and
            // containerArray holds the counts, and they are paired by index below.
            string[] hitArray = this.convertStringtoStringArray(containerString, " ");
            string[] containerArray = this.convertStringtoStringArray(hitCountString, " ");


            string[,] convertToBin = new string[hitArray.Length, 2];
            int index = 0;
            while (index < hitArray.Length)
            {
                convertToBin[index, 0] = hitArray[index];
                convertToBin[index, 1] = containerArray[index];
                index++;
            }

            return this.sortBinsAssending(convertToBin);
        }

        private int CountSubstrings(string wholeString, string subString)
        {
            // Counts non-overlapping occurrences by removed length, for example "00340034" and
            // "0034" give (8 − 0) / 4 = 2. An empty subString divides by zero.
            int count = (wholeString.Length - wholeString.Replace(subString, "").Length) / subString.Length;
            return count;
        }

        public string[] add_string_toStringArray(string[] originalArray, string newStringToAdd)
        {
            int arraySize = 0;
            // A null array is treated as empty, so the result has one entry.
            if (originalArray == null) arraySize = 1;
            else arraySize = 1 + originalArray.Length;

            // A null string leaves the original array unchanged, and that can be null.
            if (newStringToAdd == null) return originalArray;


            string[] newArray = new string[arraySize];


            if (originalArray != null)
            {
                for (int i = 0; i < originalArray.Length; i++) newArray[i] = originalArray[i];
            }

            newArray[newArray.Length - 1] = newStringToAdd;


            return newArray;
        }
    }
}
