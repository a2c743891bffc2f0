namespace DV1_Control
{
    partial class StartUp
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
            this.components = new System.ComponentModel.Container();
            this.butPwrOn = new System.Windows.Forms.Button();
            this.timerCheckIfOn = new System.Windows.Forms.Timer(this.components);
            this.labPowerOff = new System.Windows.Forms.Label();
            this.cmbPorts = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labSelPort = new System.Windows.Forms.Label();
            this.labMessage = new System.Windows.Forms.Label();
            this.butExit = new System.Windows.Forms.Button();
            this.butClientServer = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // butPwrOn
            // 
            this.butPwrOn.Location = new System.Drawing.Point(90, 107);
            this.butPwrOn.Name = "butPwrOn";
            this.butPwrOn.Size = new System.Drawing.Size(119, 52);
            this.butPwrOn.TabIndex = 0;
            this.butPwrOn.Text = "Attempt Power On";
            this.butPwrOn.UseVisualStyleBackColor = true;
            this.butPwrOn.Click += new System.EventHandler(this.butPwrOn_Click);
            // 
            // timerCheckIfOn
            // 
            this.timerCheckIfOn.Enabled = true;
            this.timerCheckIfOn.Interval = 200;
            this.timerCheckIfOn.Tick += new System.EventHandler(this.timerCheckIfOn_Tick);
            // 
            // labPowerOff
            // 
            this.labPowerOff.AutoSize = true;
            this.labPowerOff.Location = new System.Drawing.Point(54, 18);
            this.labPowerOff.Name = "labPowerOff";
            this.labPowerOff.Size = new System.Drawing.Size(180, 13);
            this.labPowerOff.TabIndex = 1;
            this.labPowerOff.Text = "Power is off or Scanner not detected";
            // 
            // cmbPorts
            // 
            this.cmbPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPorts.FormattingEnabled = true;
            this.cmbPorts.Location = new System.Drawing.Point(127, 56);
            this.cmbPorts.Name = "cmbPorts";
            this.cmbPorts.Size = new System.Drawing.Size(166, 21);
            this.cmbPorts.TabIndex = 2;
            this.cmbPorts.SelectedIndexChanged += new System.EventHandler(this.cmbPorts_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Selected COM Port:";
            // 
            // labSelPort
            // 
            this.labSelPort.AutoSize = true;
            this.labSelPort.Location = new System.Drawing.Point(255, 18);
            this.labSelPort.Name = "labSelPort";
            this.labSelPort.Size = new System.Drawing.Size(38, 13);
            this.labSelPort.TabIndex = 4;
            this.labSelPort.Text = "NONE";
            this.labSelPort.Visible = false;
            // 
            // labMessage
            // 
            this.labMessage.AutoSize = true;
            this.labMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labMessage.ForeColor = System.Drawing.Color.Red;
            this.labMessage.Location = new System.Drawing.Point(74, 181);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(154, 20);
            this.labMessage.TabIndex = 5;
            this.labMessage.Text = "NO SCANNER ON";
            // 
            // butExit
            // 
            this.butExit.Location = new System.Drawing.Point(223, 223);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(70, 34);
            this.butExit.TabIndex = 6;
            this.butExit.Text = "Exit";
            this.butExit.UseVisualStyleBackColor = true;
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // butClientServer
            // 
            this.butClientServer.Location = new System.Drawing.Point(116, 223);
            this.butClientServer.Name = "butClientServer";
            this.butClientServer.Size = new System.Drawing.Size(70, 34);
            this.butClientServer.TabIndex = 7;
            this.butClientServer.Text = "Client Server";
            this.butClientServer.UseVisualStyleBackColor = true;
            this.butClientServer.Click += new System.EventHandler(this.butClientServer_Click);
            // 
            // StartUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 270);
            this.ControlBox = false;
            this.Controls.Add(this.butClientServer);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.labSelPort);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPorts);
            this.Controls.Add(this.labPowerOff);
            this.Controls.Add(this.butPwrOn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartUp";
            this.Text = "DV1 Control - StartUp screen";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StartUp_FormClosed);
            this.Load += new System.EventHandler(this.StartUp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button butPwrOn;
        private System.Windows.Forms.Timer timerCheckIfOn;
        private System.Windows.Forms.Label labPowerOff;
        private System.Windows.Forms.ComboBox cmbPorts;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labSelPort;
        private System.Windows.Forms.Label labMessage;
        private System.Windows.Forms.Button butExit;
        private System.Windows.Forms.Button butClientServer;
    }
}
