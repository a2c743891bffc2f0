namespace DV1_Control
{
    partial class ClientServer
    {
        private System.ComponentModel.IContainer components = null;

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
            this.labAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.labPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.butStartServer = new System.Windows.Forms.Button();
            this.butStartClient = new System.Windows.Forms.Button();
            this.labStatus = new System.Windows.Forms.Label();
            this.lstLog = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // labAddress
            // 
            this.labAddress.AutoSize = true;
            this.labAddress.Location = new System.Drawing.Point(12, 15);
            this.labAddress.Name = "labAddress";
            this.labAddress.Size = new System.Drawing.Size(45, 13);
            this.labAddress.TabIndex = 0;
            this.labAddress.Text = "Address";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(63, 12);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(150, 20);
            this.txtAddress.TabIndex = 1;
            // 
            // labPort
            // 
            this.labPort.AutoSize = true;
            this.labPort.Location = new System.Drawing.Point(225, 15);
            this.labPort.Name = "labPort";
            this.labPort.Size = new System.Drawing.Size(26, 13);
            this.labPort.TabIndex = 2;
            this.labPort.Text = "Port";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(257, 12);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(60, 20);
            this.txtPort.TabIndex = 3;
            // 
            // butStartServer
            // 
            this.butStartServer.Location = new System.Drawing.Point(12, 42);
            this.butStartServer.Name = "butStartServer";
            this.butStartServer.Size = new System.Drawing.Size(100, 28);
            this.butStartServer.TabIndex = 4;
            this.butStartServer.Text = "Start Server";
            this.butStartServer.UseVisualStyleBackColor = true;
            this.butStartServer.Click += new System.EventHandler(this.butStartServer_Click);
            // 
            // butStartClient
            // 
            this.butStartClient.Location = new System.Drawing.Point(118, 42);
            this.butStartClient.Name = "butStartClient";
            this.butStartClient.Size = new System.Drawing.Size(100, 28);
            this.butStartClient.TabIndex = 5;
            this.butStartClient.Text = "Start Client";
            this.butStartClient.UseVisualStyleBackColor = true;
            this.butStartClient.Click += new System.EventHandler(this.butStartClient_Click);
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.labStatus.Location = new System.Drawing.Point(12, 80);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(66, 13);
            this.labStatus.TabIndex = 6;
            this.labStatus.Text = "Not running";
            // 
            // lstLog
            // 
            this.lstLog.FormattingEnabled = true;
            this.lstLog.HorizontalScrollbar = true;
            this.lstLog.Location = new System.Drawing.Point(12, 100);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(360, 147);
            this.lstLog.TabIndex = 7;
            // 
            // ClientServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 261);
            this.Controls.Add(this.labAddress);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.labPort);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.butStartServer);
            this.Controls.Add(this.butStartClient);
            this.Controls.Add(this.labStatus);
            this.Controls.Add(this.lstLog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ClientServer";
            this.ShowIcon = false;
            this.Text = "Client Server";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ClientServer_FormClosing);
            this.Load += new System.EventHandler(this.ClientServer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label labPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Button butStartServer;
        private System.Windows.Forms.Button butStartClient;
        private System.Windows.Forms.Label labStatus;
        private System.Windows.Forms.ListBox lstLog;
    }
}
