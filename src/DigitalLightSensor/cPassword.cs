/*
 * Shows a small, always-on-top password prompt with no control box, and leaves the typed text in
 * mPassword for the caller to read once the form has closed. The box accepts Return, so pressing
 * Return closes the form just as the Enter button does, while Cancel empties the text first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public class cPassword : Form
    {
        /// <summary>
        /// Updated on every keystroke. It is empty after Cancel, and when Return closed the form it
        /// still ends with the line break.
        /// </summary>
        public string mPassword;
        private TextBox tbPassword;
        private Label labelEnterPassword;
        private Button bEnter;
        private Button bCancel;
        private System.ComponentModel.IContainer components = null;

        public cPassword()
        {
            InitializeComponent();
        }

        private void tbPassword_TextChanged(object sender, EventArgs e)
        {
            mPassword = tbPassword.Text;
            // AcceptsReturn lets Return into the multiline box, so a trailing line feed is how
            // Return is detected.
            if (mPassword.EndsWith("\n"))
                this.Close();
        }

        private void bEnter_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            // An empty string tells the caller the prompt was cancelled.
            mPassword = "";
            this.Close();
        }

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
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.labelEnterPassword = new System.Windows.Forms.Label();
            this.bEnter = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbPassword
            // 
            this.tbPassword.AcceptsReturn = true;
            this.tbPassword.Location = new System.Drawing.Point(21, 32);
            this.tbPassword.Multiline = true;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(144, 20);
            this.tbPassword.TabIndex = 0;
            this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
            // 
            // labelEnterPassword
            // 
            this.labelEnterPassword.AutoSize = true;
            this.labelEnterPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEnterPassword.Location = new System.Drawing.Point(32, 9);
            this.labelEnterPassword.Name = "labelEnterPassword";
            this.labelEnterPassword.Size = new System.Drawing.Size(121, 20);
            this.labelEnterPassword.TabIndex = 1;
            this.labelEnterPassword.Text = "Enter Password";
            // 
            // bEnter
            // 
            this.bEnter.Location = new System.Drawing.Point(21, 62);
            this.bEnter.Margin = new System.Windows.Forms.Padding(2);
            this.bEnter.Name = "bEnter";
            this.bEnter.Size = new System.Drawing.Size(64, 20);
            this.bEnter.TabIndex = 182;
            this.bEnter.Text = "Enter";
            this.bEnter.UseVisualStyleBackColor = true;
            this.bEnter.Click += new System.EventHandler(this.bEnter_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(101, 62);
            this.bCancel.Margin = new System.Windows.Forms.Padding(2);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(64, 20);
            this.bCancel.TabIndex = 183;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // cPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(198, 93);
            this.ControlBox = false;
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bEnter);
            this.Controls.Add(this.labelEnterPassword);
            this.Controls.Add(this.tbPassword);
            this.Name = "cPassword";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
