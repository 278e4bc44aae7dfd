/*
 * Filters typed characters down to those of a number and offers parse helpers for the result.
 * Flags control whether hex digits, spaces, signs, the decimal point and the group separator are
 * accepted. oldText remembers the text at the last commit; OnEnter, the Text setter, Enter and
 * validation keep it current, so ValueChanged fires on Enter and when changed text is left. Only
 * typed characters are filtered, so pasted or assigned text is not checked. The throwing *Value
 * getters can therefore still fail, while the Try* methods return false instead.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;


namespace melbeLix
{
    [DefaultEvent("ValueChanged")]
    public class draderexNumericTextBox : TextBox
    {
        private bool allowSpace = false;
        private bool allowGroupSeparator = false;
        private bool allowDecimalPoint = false;
        private bool allowSigned = false;
        private bool allowHex = false;

        private EventHandler onValueChanged;
        private string oldText = "";

        #region events

        public event EventHandler ValueChanged
        {
            add
            {
                onValueChanged += value;
            }
            remove
            {
                onValueChanged -= value;
            }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (onValueChanged != null)
                onValueChanged(this, e);
        }
        #endregion

        public override string Text
        {
            get => base.Text;
            set
            {
                // Programmatic assignments also update oldText, so they never raise ValueChanged
                // on the next validation.
                base.Text = value;
                oldText= value;
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // This is the baseline for the change test in OnValidating.
            oldText = Text;
        }


        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            // A change here means the text differs from the last commit, not that it parses.
            if (oldText != Text)
            {
                OnValueChanged(EventArgs.Empty);
                oldText = Text;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Separator and sign strings come from the current culture, for example "." and "," in
            // en-US. press is a single character, so a separator longer than one character never
            // matches.
            string dp = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string gs = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            string ns = CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
            string ps = CultureInfo.CurrentCulture.NumberFormat.PositiveSign;
            string press = e.KeyChar.ToString();

            // Check for Enter key
            if (e.KeyChar == (char)13)
            {
                // Enter raises ValueChanged even when the text is unchanged, unlike OnValidating.
                OnValueChanged(EventArgs.Empty);
                oldText = Text;
                return;
            }

            //check for a digit
            if (Char.IsDigit(e.KeyChar))
                return;

            // check for a hex digit
            if (allowHex)
            {
                // With AllowHex only a-f and A-F are added, and the separator, decimal point and
                // sign checks below are all skipped.
                if ("abcdefABCDEF".IndexOf(e.KeyChar) != -1)
                    return;
            }

            // Check for group separator (comma)
            if (allowGroupSeparator && press.Equals(gs) && !allowHex)
                return;

            // check for decimal separator
            if (allowDecimalPoint && press.Equals(dp) && !allowHex)
                return;

            // check for sign characters
            if (allowSigned && (press.Equals(ps) || press.Equals(ns)) && !allowHex)
                return;

            // check for backspace and the select-all, copy, paste, cut and undo shortcuts
            if (e.KeyChar == (Char)8 || "\u0001\u0003\u0016\u0018\u001A".IndexOf(e.KeyChar) != -1)
                return;

            // check for space
            if (allowSpace && e.KeyChar == ' ')
                return;

            // all other characters are invalid
            e.Handled = true;
        }


        #region properties

        [Description("Parse the input text as an integer value. An exception will be raised if the text " +
            "format is invalid.")]
        [Browsable(false), ReadOnly(true)]
        public int IntValue
        {
            get
            {
                // int.Parse with default styles rejects group separators and decimal points. With
                // AllowGroupSeparator, "1,234" passes the key filter in en-US but throws here.
                return int.Parse(Text);
            }
        }

        public bool TryIntValue(out int value)
        {
            return int.TryParse(Text, out value);
        }

        [Browsable(false), ReadOnly(true)]
        [Description("Parse the input as a hex string and return an integer value. An exception will be raised if the text " +
            "format is invalid.")]
        public int HexValue
        {
            get
            {
                // Up to eight hex digits are read as a 32-bit pattern: "FF" gives 255 and
                // "FFFFFFFF" gives -1. A 0x prefix or a sign throws.
                return int.Parse(Text, NumberStyles.HexNumber);
            }
        }

        public bool TryHexValue(out int value)
        {
            return int.TryParse(Text, NumberStyles.HexNumber, null, out value);
        }


        [Browsable(false), ReadOnly(true)]
        [Description("Parse the input text as an Double. An exception will be raised if the text " +
            "format is invalid.")]
        public double DoubleValue
        {
            get
            {
                // Unlike the integer getters, double.Parse and decimal.Parse accept group
                // separators and a decimal point by default, in the current culture.
                return double.Parse(Text);
            }
        }

        public bool TryDoubleValue(out double value)
        {
            return double.TryParse(Text, out value);
        }


        [Browsable(false), ReadOnly(true)]
        [Description("Parse the input text as an Decimal value. An exception will be raised if the text " +
            "format is invalid.")]
        public decimal DecimalValue
        {
            get
            {
                return decimal.Parse(Text);
            }
        }

        public bool TryDecimalValue(out decimal value)
        {
            return decimal.TryParse(Text, out value);
        }


        /// <summary>
        /// A space is accepted anywhere while typing. The parse helpers allow leading and trailing
        /// white space but fail on spaces between digits.
        /// </summary>
        [Category("Behavior"), Description("Allow spaces in the input.")]
        [DefaultValue(false)]
        public bool AllowSpace
        {
            get => allowSpace;
            set => allowSpace = value;
        }


        [Category("Behavior"), Description("Allow the decimal point character in the input.")]
        [DefaultValue(false)]
        public bool AllowDecimalPoint
        {
            get => allowDecimalPoint;
            set => allowDecimalPoint = value;
        }

        [Category("Behavior"), Description("Allow the group separator character in the input.")]
        [DefaultValue(false)]
        public bool AllowGroupSeparator
        {
            get => allowGroupSeparator;
            set => allowGroupSeparator = value;
        }

        [Category("Behavior"), Description("Allow the positive or negative sign characters in the input.")]
        [DefaultValue(false)]
        public bool AllowSigned
        {
            get => allowSigned;
            set => allowSigned = value;
        }

        /// <summary>
        /// The other Allow flags keep their values and are only ignored while this one is set.
        /// </summary>
        [Category("Behavior"), Description("Allow hex digits -- decimal point, sign and group separator will not be allowed," +
            " regardless of other settings")]
        [DefaultValue(false)]
        public bool AllowHex
        {
            get => allowHex;
            set => allowHex = value;
        }
        #endregion
    }
}
