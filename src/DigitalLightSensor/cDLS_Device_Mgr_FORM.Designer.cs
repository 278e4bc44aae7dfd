namespace DigitalLightSensor
{
    partial class cDLS_Device_Mgr_FORM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.miPasswords = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.miListPasswords = new System.Windows.Forms.ToolStripMenuItem();
            this.miRemovePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.miClearPasswords = new System.Windows.Forms.ToolStripMenuItem();
            this.miTools = new System.Windows.Forms.ToolStripMenuItem();
            this.miStepperMotor = new System.Windows.Forms.ToolStripMenuItem();
            this.miTwoPortLux = new System.Windows.Forms.ToolStripMenuItem();
            this.miTwoPortLuxColor = new System.Windows.Forms.ToolStripMenuItem();
            this.labLibVersion = new System.Windows.Forms.Label();
            this.labEVMVersion = new System.Windows.Forms.Label();
            this.labFWVersion = new System.Windows.Forms.Label();
            this.labDeviceTitle = new System.Windows.Forms.Label();
            this.cbDevices = new System.Windows.Forms.ComboBox();
            this.bOpen = new System.Windows.Forms.Button();
            this.bRescan = new System.Windows.Forms.Button();
            this.labDevices = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miPasswords,
            this.miTools});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(384, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // miPasswords
            // 
            this.miPasswords.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddPassword,
            this.miListPasswords,
            this.miRemovePassword,
            this.miClearPasswords});
            this.miPasswords.Name = "miPasswords";
            this.miPasswords.Size = new System.Drawing.Size(95, 20);
            this.miPasswords.Text = "EVM Passwords";
            // 
            // miTools
            // 
            this.miTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miStepperMotor,
            this.miTwoPortLux,
            this.miTwoPortLuxColor});
            this.miTools.Name = "miTools";
            this.miTools.Size = new System.Drawing.Size(46, 20);
            this.miTools.Text = "Tools";
            // 
            // miStepperMotor
            // 
            this.miStepperMotor.Name = "miStepperMotor";
            this.miStepperMotor.Size = new System.Drawing.Size(170, 22);
            this.miStepperMotor.Text = "Stepper Motor";
            this.miStepperMotor.Click += new System.EventHandler(this.miStepperMotor_Click);
            // 
            // miTwoPortLux
            // 
            this.miTwoPortLux.Name = "miTwoPortLux";
            this.miTwoPortLux.Size = new System.Drawing.Size(170, 22);
            this.miTwoPortLux.Text = "Two-Port Lux";
            this.miTwoPortLux.Click += new System.EventHandler(this.miTwoPortLux_Click);
            // 
            // miTwoPortLuxColor
            // 
            this.miTwoPortLuxColor.Name = "miTwoPortLuxColor";
            this.miTwoPortLuxColor.Size = new System.Drawing.Size(170, 22);
            this.miTwoPortLuxColor.Text = "Two-Port Lux Color";
            this.miTwoPortLuxColor.Click += new System.EventHandler(this.miTwoPortLuxColor_Click);
            // 
            // miAddPassword
            // 
            this.miAddPassword.Name = "miAddPassword";
            this.miAddPassword.Size = new System.Drawing.Size(170, 22);
            this.miAddPassword.Text = "Add Password";
            this.miAddPassword.Click += new System.EventHandler(this.miAddPassword_Click);
            // 
            // miListPasswords
            // 
            this.miListPasswords.Name = "miListPasswords";
            this.miListPasswords.Size = new System.Drawing.Size(170, 22);
            this.miListPasswords.Text = "List Passwords";
            this.miListPasswords.Click += new System.EventHandler(this.miListPasswords_Click);
            // 
            // miRemovePassword
            // 
            this.miRemovePassword.Name = "miRemovePassword";
            this.miRemovePassword.Size = new System.Drawing.Size(170, 22);
            this.miRemovePassword.Text = "Remove Password";
            this.miRemovePassword.Click += new System.EventHandler(this.miRemovePassword_Click);
            // 
            // miClearPasswords
            // 
            this.miClearPasswords.Name = "miClearPasswords";
            this.miClearPasswords.Size = new System.Drawing.Size(170, 22);
            this.miClearPasswords.Text = "Clear All";
            this.miClearPasswords.Click += new System.EventHandler(this.miClearPasswords_Click);
            // 
            // labLibVersion
            // 
            this.labLibVersion.AutoSize = true;
            this.labLibVersion.Location = new System.Drawing.Point(12, 34);
            this.labLibVersion.Name = "labLibVersion";
            this.labLibVersion.Size = new System.Drawing.Size(0, 13);
            this.labLibVersion.TabIndex = 1;
            // 
            // labEVMVersion
            // 
            this.labEVMVersion.AutoSize = true;
            this.labEVMVersion.Location = new System.Drawing.Point(12, 54);
            this.labEVMVersion.Name = "labEVMVersion";
            this.labEVMVersion.Size = new System.Drawing.Size(0, 13);
            this.labEVMVersion.TabIndex = 2;
            // 
            // labFWVersion
            // 
            this.labFWVersion.AutoSize = true;
            this.labFWVersion.Location = new System.Drawing.Point(12, 74);
            this.labFWVersion.Name = "labFWVersion";
            this.labFWVersion.Size = new System.Drawing.Size(0, 13);
            this.labFWVersion.TabIndex = 3;
            // 
            // labDeviceTitle
            // 
            this.labDeviceTitle.AutoSize = true;
            this.labDeviceTitle.Location = new System.Drawing.Point(12, 100);
            this.labDeviceTitle.Name = "labDeviceTitle";
            this.labDeviceTitle.Size = new System.Drawing.Size(41, 13);
            this.labDeviceTitle.TabIndex = 4;
            this.labDeviceTitle.Text = "Device";
            // 
            // cbDevices
            // 
            this.cbDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevices.FormattingEnabled = true;
            this.cbDevices.Location = new System.Drawing.Point(12, 118);
            this.cbDevices.Name = "cbDevices";
            this.cbDevices.Size = new System.Drawing.Size(190, 21);
            this.cbDevices.TabIndex = 5;
            // 
            // bOpen
            // 
            this.bOpen.Location = new System.Drawing.Point(212, 117);
            this.bOpen.Name = "bOpen";
            this.bOpen.Size = new System.Drawing.Size(75, 23);
            this.bOpen.TabIndex = 6;
            this.bOpen.Text = "Open";
            this.bOpen.UseVisualStyleBackColor = true;
            this.bOpen.Click += new System.EventHandler(this.bOpen_Click);
            // 
            // bRescan
            // 
            this.bRescan.Location = new System.Drawing.Point(297, 117);
            this.bRescan.Name = "bRescan";
            this.bRescan.Size = new System.Drawing.Size(75, 23);
            this.bRescan.TabIndex = 7;
            this.bRescan.Text = "Rescan";
            this.bRescan.UseVisualStyleBackColor = true;
            this.bRescan.Click += new System.EventHandler(this.bRescan_Click);
            // 
            // labDevices
            // 
            this.labDevices.Location = new System.Drawing.Point(12, 150);
            this.labDevices.Name = "labDevices";
            this.labDevices.Size = new System.Drawing.Size(360, 40);
            this.labDevices.TabIndex = 8;
            // 
            // cDLS_Device_Mgr_FORM
            // 
            this.AcceptButton = this.bOpen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 201);
            this.Controls.Add(this.labDevices);
            this.Controls.Add(this.bRescan);
            this.Controls.Add(this.bOpen);
            this.Controls.Add(this.cbDevices);
            this.Controls.Add(this.labDeviceTitle);
            this.Controls.Add(this.labFWVersion);
            this.Controls.Add(this.labEVMVersion);
            this.Controls.Add(this.labLibVersion);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "cDLS_Device_Mgr_FORM";
            this.Text = "Digital Light Sensor Device Manager";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem miPasswords;
        private System.Windows.Forms.ToolStripMenuItem miAddPassword;
        private System.Windows.Forms.ToolStripMenuItem miListPasswords;
        private System.Windows.Forms.ToolStripMenuItem miRemovePassword;
        private System.Windows.Forms.ToolStripMenuItem miClearPasswords;
        private System.Windows.Forms.ToolStripMenuItem miTools;
        private System.Windows.Forms.ToolStripMenuItem miStepperMotor;
        private System.Windows.Forms.ToolStripMenuItem miTwoPortLux;
        private System.Windows.Forms.ToolStripMenuItem miTwoPortLuxColor;
        public System.Windows.Forms.Label labLibVersion;
        public System.Windows.Forms.Label labEVMVersion;
        public System.Windows.Forms.Label labFWVersion;
        private System.Windows.Forms.Label labDeviceTitle;
        public System.Windows.Forms.ComboBox cbDevices;
        private System.Windows.Forms.Button bOpen;
        private System.Windows.Forms.Button bRescan;
        public System.Windows.Forms.Label labDevices;
    }
}
