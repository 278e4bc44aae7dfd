/*
 * Treats the combo box text as an integer, colours the background by validity and raises
 * ValueChanged when a new valid number is committed. GetLimitedValue is the one parser: every read
 * of Value and every commit path calls it, and it repaints BackColor as a side effect. mOldValue
 * holds the last reported number, so ValueChanged fires only on a real change. The mUpdating flag
 * holds typed edits back until Enter, a list selection or validation commits them. Escape restores
 * the last reported value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace melbeLix
{
	[DefaultEvent("ValueChanged")]
    public class draderexNumericComboBox : ComboBox
    {
        #region events

        private EventHandler onValueChanged;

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

        private int mMaxValue = 0;
        private bool mMaxValueApplies = false;
        private Color mBackColorOnError = Color.Yellow;
        private Color mBackColorOnValid = SystemColors.Window;

        /// <summary>
        /// Empty text fails to parse, so the control normally starts with mOldValue at -1 and shows
        /// the error back colour.
        /// </summary>
        public draderexNumericComboBox()
        {
            mOldValue = GetLimitedValue();
        }

        [Category("Behavior"), Description("The largest value the user may enter. Applies only if MaxValueApplies = true."), DefaultValue(0)]
        public int MaxValue
        {
            get => mMaxValue;
            set => mMaxValue = value;
        }


        [Category("Behavior"), Description("Sets or gets the value which controls whether this control should enforce a maximum value."), DefaultValue(false)]
        public bool MaxValueApplies
        {
            get => mMaxValueApplies;
            set => mMaxValueApplies = value;
        }

        [Category("Appearance"), Description("Background color displayed when field contents are invalid."), DefaultValue(typeof(Color), "Yellow")]
        public Color BackColorOnError
        {
            get => mBackColorOnError;
            set => mBackColorOnError = value;
        }

        [Category("Appearance"), Description("Background color displayed when field contents are valid."), DefaultValue(typeof(Color), "Window")]
        public Color BackColorOnValid
        {
            get => mBackColorOnValid;
            set => mBackColorOnValid = value;
        }

        [Category("Appearance"), Description("Get/Set the integer value of the control. Get returns -1 if the text is invalid.")]
        public int Value
        {
            get => GetLimitedValue();
            set
            {
                // The setter checks only the upper limit. With MaxValue 10, setting 12 clears the
                // text, while setting -3 writes "-3", which the getter then reports as -1. Setting
                // -1 always clears the text.
                int newValue = value;
                if (mMaxValueApplies)
                    if (newValue > mMaxValue) newValue = -1;

                if (newValue != -1) Text = newValue.ToString();
                else Text = "";
            }
        }

        /// <summary>
        /// Returns -1 for text Convert.ToInt32 rejects, such as "" or "12a". When MaxValueApplies
        /// is set, it also returns -1 for values outside 0..MaxValue. Because -1 doubles as the
        /// invalid marker, the text "-1" reads the same as bad input.
        /// </summary>
        private int GetLimitedValue()
        {
            int x;

            try
            {
                x = Convert.ToInt32(Text);
                BackColor = mBackColorOnValid;
                if (mMaxValueApplies)
                    if (x < 0 || x > MaxValue)
                    {
                        x = -1;
                        BackColor = BackColorOnError;
                    }
            }
            catch
            {
                x = -1;
                BackColor = BackColorOnError;
            }
            return x;
        }

        /// <summary>
        /// Set by OnTextUpdate and cleared at the end of the next OnTextChanged, so that one change
        /// is not reported immediately.
        /// </summary>
        private bool mUpdating = false;
        /// <summary>
        /// The last value passed to ValueChanged; -1 means none, which Escape turns back into empty
        /// text.
        /// </summary>
        private int mOldValue = 0;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return)
            {
                // Enter commits typed text. A valid, changed value is reported and the text
                // selected. Invalid text is left as it is, and the key is marked handled either
                // way.
                int value = GetLimitedValue();
                if (value != -1)
                {
                    SelectAll();
                    if (value != mOldValue)
                    {
                        mOldValue = value;
                        OnValueChanged(EventArgs.Empty);
                    }
                }
                e.Handled = true;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Enter is also swallowed at KeyPress, since OnKeyDown has already committed it.
            if (e.KeyChar == 13) e.Handled = true;
            if (e.KeyChar == 27)
            {
                // The restored text passes through OnTextChanged, but it equals mOldValue, so
                // nothing is raised.
                Text = mOldValue != -1 ? mOldValue.ToString() : "";
                SelectAll();
            }
        }


        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
            }
        }


        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            mUpdating = true;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            int value = GetLimitedValue();
            // Changes made without a preceding TextUpdate, such as assignments to Text or Value,
            // are reported here straight away. The value is still computed first so the back
            // colour follows every edit.
            if (!mUpdating)
            {
                if (value != -1)
                {
                    if (value != mOldValue)
                    {
                        mOldValue = value;
                        OnValueChanged(EventArgs.Empty);
                    }
                }
            }
            mUpdating = false;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            // Choosing a list item commits its number at once.
            int value = GetLimitedValue();
            if (value != -1)
            {
                if (value != mOldValue)
                {
                    mOldValue = value;
                    OnValueChanged(EventArgs.Empty);
                }
            }
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
            // Leaving the control commits typed text. Validation is never cancelled, even for
            // invalid text.
            int value = GetLimitedValue();
            if (value != -1)
            {
                if (value != mOldValue)
                {
                    mOldValue = value;
                    OnValueChanged(EventArgs.Empty);
                }
            }
        }
    }
}
