/*
 * A rich text box used as a scrolling log. Each message is appended as a new line only if its
 * level is at least MinimumTraceLevel, and the view then scrolls to the end. The level-named
 * helpers just fix the level argument.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace melbeLix
{
    public class draderexTraceLog : RichTextBox
    {
        [Description("Minimum message level to be included in the trace."), Category("Behavior"), DefaultValue("Trace")]
        public TraceLevel MinimumTraceLevel { get => mMinimumTraceLevel; set => mMinimumTraceLevel = value; }
        public draderexTraceLog()
            : base()
        {
            // Matches the DefaultValue attribute, so by default only messages at Trace or above
            // are shown.
            MinimumTraceLevel = TraceLevel.Trace;
        }

        public void AppendMessage(string msg, TraceLevel level = TraceLevel.Trace)
        {
            // The >= comparison lets the ordering of TraceLevel decide what is filtered. A
            // filtered message leaves the text and scroll position untouched.
            if (level >= MinimumTraceLevel)
            {
                this.AppendText(msg + "\n");
                this.SelectionStart = this.TextLength;
                this.ScrollToCaret();
            }
        }

        public void AppendDebugMsg(string msg)
        {
            AppendMessage(msg, TraceLevel.Debug);
        }

        public void AppendTraceMsg(string msg)
        {
            AppendMessage(msg, TraceLevel.Trace);
        }

        public void AppendNormalMsg(string msg)
        {
            AppendMessage(msg, TraceLevel.Normal);
        }

        public void AppendWarningMsg(string msg)
        {
            AppendMessage(msg, TraceLevel.Warning);
        }

        public void AppendErrorMsg(string msg)
        {
            AppendMessage(msg, TraceLevel.Error);
        }

        TraceLevel mMinimumTraceLevel;
    }

}
