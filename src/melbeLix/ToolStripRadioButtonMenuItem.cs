using System;
using System.Windows.Forms;

namespace melbeLix
{
    /// <summary>
    /// Menu item that acts as a radio button: checking it unchecks the other radio items beside
    /// it, and clicking the checked item leaves it checked.
    /// </summary>
    public class ToolStripRadioButtonMenuItem : ToolStripMenuItem
    {
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (!Checked || Owner == null) return;
            foreach (ToolStripItem item in Owner.Items)
            {
                ToolStripRadioButtonMenuItem radio = item as ToolStripRadioButtonMenuItem;
                if (radio != null && radio != this) radio.Checked = false;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // CheckOnClick would toggle a checked item off; a radio item stays on.
            if (Checked && CheckOnClick)
            {
                CheckOnClick = false;
                base.OnClick(e);
                CheckOnClick = true;
            }
            else
                base.OnClick(e);
        }
    }
}
