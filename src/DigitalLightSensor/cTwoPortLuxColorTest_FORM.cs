/*
 * Lets the user choose which of nine fixed lux levels a test uses and exposes the choice in
 * LuxList. Any checkbox change rebuilds that list. When built with callbacks, Start and Stop lock
 * or unlock the choices and invoke the caller's start and stop delegates. Closing invokes the
 * closed delegate if one was given. Built without callbacks, the form acts as a plain selection
 * dialog that returns OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cTwoPortLuxColorTest_FORM : System.Windows.Forms.Form
    {
        public delegate void EventCallBack();

        private EventCallBack StartCallBack;
        private EventCallBack StopCallBack;
        private EventCallBack ClosedCallBack;

        /// <summary>
        /// Boxed int lux values in ascending order; e.g. with only 0, 500 and 5000 checked it holds
        /// [0, 500, 5000].
        /// </summary>
        public ArrayList LuxList = new ArrayList();

        public cTwoPortLuxColorTest_FORM(EventCallBack start, EventCallBack stop, EventCallBack closed)
        {
            InitializeComponent();
            StartCallBack = start;
            StopCallBack = stop;
            ClosedCallBack = closed;
            
            // Seeds LuxList from the designer defaults, where all nine boxes start checked.
            UpdateList();
        }

        public cTwoPortLuxColorTest_FORM()
        {
            InitializeComponent();
            StartCallBack = null;
            StopCallBack = null;
            ClosedCallBack = null;
            bStart.Enabled = false;
            bStart.Visible = false;
            bStop.Enabled = false;
            bStop.Visible = false;
            bClose.Text = "OK";
            // With this handler removed, the button's DialogResult alone closes a modal form and
            // returns OK.
            bClose.Click -= bClose_Click;
            bClose.DialogResult = DialogResult.OK;
            
            UpdateList();
        }
 

        private void UpdateList()
        {
            // Clearing first and then adding in a fixed order keeps the list ascending and free of
            // duplicates.
            LuxList.Clear();

            if (chLux0.Checked)
                LuxList.Add(0);

            if (chLux10.Checked)
                LuxList.Add(10);

            if (chLux50.Checked)
                LuxList.Add(50);

            if (chLux100.Checked)
                LuxList.Add(100);
            
            if (chLux300.Checked)
                LuxList.Add(300);
            
            if (chLux500.Checked)
                LuxList.Add(500);
            
            if (chLux1000.Checked)
                LuxList.Add(1000);

            if (chLux3000.Checked)
                LuxList.Add(3000);
            
            if (chLux5000.Checked)
                LuxList.Add(5000);     

        }

        private void chLuxXX_CheckedChanged(object sender, EventArgs e)
        {
            UpdateList();
        }

        private void bStart_Click(object sender, EventArgs e)
        {
            if (LuxList.Count > 0)
            {
                // Disabling the group freezes LuxList while a test runs, until Stop re-enables it.
                gbLuxValues.Enabled = false;
                bStop.Enabled = true;
                bStart.Enabled = false;
                StartCallBack();
            }
            else
                MessageBox.Show("No Lux values selected. Cannot start test");
        }

        private void bStop_Click(object sender, EventArgs e)
        {
            bStart.Enabled = true;
            bStop.Enabled = false;
            gbLuxValues.Enabled = true;
            StopCallBack();
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            // A running test is stopped first, so the stop delegate fires before the closed
            // delegate.
            if (bStop.Enabled)
                bStop.PerformClick();
            Close();
        }

        private void cTwoPortLuxColorTest_FORM_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (ClosedCallBack != null)
                ClosedCallBack();
        }
    }
}
