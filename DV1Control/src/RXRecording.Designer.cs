namespace DV1_Control
{
    partial class RXRecording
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
            this.ButtonRecord = new System.Windows.Forms.Button();
            this.voltrack = new System.Windows.Forms.TrackBar();
            this.ProgLevelServer = new System.Windows.Forms.ProgressBar();
            this.butViewRecordings = new System.Windows.Forms.Button();
            this.labRec = new System.Windows.Forms.Label();
            this.labCirc = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.voltrack)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonRecord
            // 
            this.ButtonRecord.Location = new System.Drawing.Point(12, 12);
            this.ButtonRecord.Name = "ButtonRecord";
            this.ButtonRecord.Size = new System.Drawing.Size(80, 35);
            this.ButtonRecord.TabIndex = 31;
            this.ButtonRecord.Text = "Start Recording";
            this.ButtonRecord.UseVisualStyleBackColor = true;
            this.ButtonRecord.Click += new System.EventHandler(this.ButtonRecord_Click);
            // 
            // voltrack
            // 
            this.voltrack.Cursor = System.Windows.Forms.Cursors.Default;
            this.voltrack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.voltrack.Location = new System.Drawing.Point(15, 94);
            this.voltrack.Maximum = 100;
            this.voltrack.Name = "voltrack";
            this.voltrack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.voltrack.Size = new System.Drawing.Size(166, 45);
            this.voltrack.TabIndex = 84;
            this.voltrack.Scroll += new System.EventHandler(this.voltrack_Scroll);
            // 
            // ProgLevelServer
            // 
            this.ProgLevelServer.Cursor = System.Windows.Forms.Cursors.Default;
            this.ProgLevelServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProgLevelServer.Location = new System.Drawing.Point(12, 64);
            this.ProgLevelServer.MarqueeAnimationSpeed = 50;
            this.ProgLevelServer.Name = "ProgLevelServer";
            this.ProgLevelServer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ProgLevelServer.Size = new System.Drawing.Size(169, 22);
            this.ProgLevelServer.Step = 1;
            this.ProgLevelServer.TabIndex = 83;
            // 
            // butViewRecordings
            // 
            this.butViewRecordings.Location = new System.Drawing.Point(101, 12);
            this.butViewRecordings.Name = "butViewRecordings";
            this.butViewRecordings.Size = new System.Drawing.Size(80, 35);
            this.butViewRecordings.TabIndex = 85;
            this.butViewRecordings.Text = "View Recordings";
            this.butViewRecordings.UseVisualStyleBackColor = true;
            this.butViewRecordings.Click += new System.EventHandler(this.butViewRecordings_Click);
            // 
            // labRec
            // 
            this.labRec.AutoSize = true;
            this.labRec.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labRec.Location = new System.Drawing.Point(15, 127);
            this.labRec.Name = "labRec";
            this.labRec.Size = new System.Drawing.Size(167, 29);
            this.labRec.TabIndex = 86;
            this.labRec.Text = "RECORDING";
            this.labRec.Visible = false;
            // 
            // labCirc
            // 
            this.labCirc.AutoSize = true;
            this.labCirc.Font = new System.Drawing.Font("Wingdings", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labCirc.ForeColor = System.Drawing.Color.Red;
            this.labCirc.Location = new System.Drawing.Point(77, 151);
            this.labCirc.Name = "labCirc";
            this.labCirc.Size = new System.Drawing.Size(43, 38);
            this.labCirc.TabIndex = 87;
            this.labCirc.Text = "l";
            this.labCirc.Visible = false;
            // 
            // RXRecording
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(197, 188);
            this.ControlBox = false;
            this.Controls.Add(this.labCirc);
            this.Controls.Add(this.labRec);
            this.Controls.Add(this.butViewRecordings);
            this.Controls.Add(this.voltrack);
            this.Controls.Add(this.ProgLevelServer);
            this.Controls.Add(this.ButtonRecord);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RXRecording";
            this.Text = "Recorder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RXRecording_FormClosing);
            this.Load += new System.EventHandler(this.RXRecording_Load);
            ((System.ComponentModel.ISupportInitialize)(this.voltrack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button ButtonRecord;
        private System.Windows.Forms.TrackBar voltrack;
        private System.Windows.Forms.ProgressBar ProgLevelServer;
        private System.Windows.Forms.Button butViewRecordings;
        private System.Windows.Forms.Label labRec;
        private System.Windows.Forms.Label labCirc;
    }
}
