/*
 * Fixed-size modal dialog asking the operator to insert the next device and confirm or change its
 * number. Its buttons close it with OK for Go, Cancel for Stop Test and Retry for Log, so the
 * caller picks the next step from ShowDialog's result and reads DeviceNumber afterwards.
 */
namespace DigitalLightSensor
{
    using melbeLix;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class cAutoTesterNewDUT_FORM : Form
    {
        private Button bLog;
        private Button bNext;
        private Button bStop;
        private IContainer components = null;
        private Label label1;
        private draderexNumericTextBox ntbDevNo;
        private Label lDevNoLabel;

        public cAutoTesterNewDUT_FORM()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DigitalLightSensor.cAutoTesterNewDUT_FORM));
            this.label1 = new System.Windows.Forms.Label();
            this.bNext = new System.Windows.Forms.Button();
            this.bStop = new System.Windows.Forms.Button();
            this.bLog = new System.Windows.Forms.Button();
            this.ntbDevNo = new melbeLix.draderexNumericTextBox();
            this.lDevNoLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(219, 60);
            this.label1.TabIndex = 0;
            this.label1.Text = "Insert the device to be tested,\r\nupdate the device number (if\r\ndesired), and click" +
                " \"Go\".\r\n";
            // 
            // bNext
            // 
            this.bNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bNext.Location = new System.Drawing.Point(21, 121);
            this.bNext.Name = "bNext";
            this.bNext.Size = new System.Drawing.Size(75, 23);
            this.bNext.TabIndex = 1;
            this.bNext.Text = "Go";
            this.bNext.UseVisualStyleBackColor = true;
            // 
            // bStop
            // 
            this.bStop.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bStop.Location = new System.Drawing.Point(112, 121);
            this.bStop.Name = "bStop";
            this.bStop.Size = new System.Drawing.Size(75, 23);
            this.bStop.TabIndex = 2;
            this.bStop.Text = "Stop Test";
            this.bStop.UseVisualStyleBackColor = true;
            // 
            // bLog
            // 
            this.bLog.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.bLog.Location = new System.Drawing.Point(233, 121);
            this.bLog.Name = "bLog";
            this.bLog.Size = new System.Drawing.Size(45, 23);
            this.bLog.TabIndex = 3;
            this.bLog.Text = "Log";
            this.bLog.UseVisualStyleBackColor = true;
            // 
            // ntbDevNo
            // 
            this.ntbDevNo.Location = new System.Drawing.Point(144, 84);
            this.ntbDevNo.Name = "ntbDevNo";
            this.ntbDevNo.Size = new System.Drawing.Size(59, 20);
            this.ntbDevNo.TabIndex = 4;
            // 
            // lDevNoLabel
            // 
            this.lDevNoLabel.AutoSize = true;
            this.lDevNoLabel.Location = new System.Drawing.Point(60, 87);
            this.lDevNoLabel.Name = "lDevNoLabel";
            this.lDevNoLabel.Size = new System.Drawing.Size(84, 13);
            this.lDevNoLabel.TabIndex = 5;
            this.lDevNoLabel.Text = "Device Number:";
            // 
            // cAutoTesterNewDUT_FORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(299, 163);
            this.Controls.Add(this.lDevNoLabel);
            this.Controls.Add(this.ntbDevNo);
            this.Controls.Add(this.bLog);
            this.Controls.Add(this.bStop);
            this.Controls.Add(this.bNext);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "cAutoTesterNewDUT_FORM";
            this.Text = "Insert DUT";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The getter returns the numeric box's IntValue and the setter writes the number as text.
        /// </summary>
        public int DeviceNumber
        {
            get
            {
                return ntbDevNo.IntValue;
            }
            set
            {
                ntbDevNo.Text = value.ToString();
            }
        }
    }
}
