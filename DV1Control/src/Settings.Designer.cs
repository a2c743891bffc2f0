namespace DV1_Control
{
    partial class Settings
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
            this.tabSettings = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbAutoStart = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDataFilePath = new System.Windows.Forms.TextBox();
            this.butBrowse = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.numMapZoom = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numMouseSpeed = new System.Windows.Forms.NumericUpDown();
            this.tabLocation = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLat = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtLong = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtNGR = new System.Windows.Forms.TextBox();
            this.chkNGRRestrict = new System.Windows.Forms.CheckBox();
            this.tabAudio = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbWaveIn = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbWaveOut = new System.Windows.Forms.ComboBox();
            this.butSave = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.tabSettings.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMapZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMouseSpeed)).BeginInit();
            this.tabLocation.SuspendLayout();
            this.tabAudio.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tabGeneral);
            this.tabSettings.Controls.Add(this.tabLocation);
            this.tabSettings.Controls.Add(this.tabAudio);
            this.tabSettings.Location = new System.Drawing.Point(12, 12);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedIndex = 0;
            this.tabSettings.Size = new System.Drawing.Size(400, 190);
            this.tabSettings.TabIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.label1);
            this.tabGeneral.Controls.Add(this.cmbAutoStart);
            this.tabGeneral.Controls.Add(this.label2);
            this.tabGeneral.Controls.Add(this.txtDataFilePath);
            this.tabGeneral.Controls.Add(this.butBrowse);
            this.tabGeneral.Controls.Add(this.label3);
            this.tabGeneral.Controls.Add(this.numMapZoom);
            this.tabGeneral.Controls.Add(this.label4);
            this.tabGeneral.Controls.Add(this.numMouseSpeed);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(392, 164);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Auto Start (on next start):";
            // 
            // cmbAutoStart
            // 
            this.cmbAutoStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutoStart.Items.AddRange(new object[] {
            "None",
            "Server",
            "Client"});
            this.cmbAutoStart.Location = new System.Drawing.Point(200, 15);
            this.cmbAutoStart.Name = "cmbAutoStart";
            this.cmbAutoStart.Size = new System.Drawing.Size(100, 21);
            this.cmbAutoStart.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(210, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Data File Folder (empty = DATA beside program):";
            // 
            // txtDataFilePath
            // 
            this.txtDataFilePath.Location = new System.Drawing.Point(15, 68);
            this.txtDataFilePath.Name = "txtDataFilePath";
            this.txtDataFilePath.Size = new System.Drawing.Size(290, 20);
            this.txtDataFilePath.TabIndex = 3;
            // 
            // butBrowse
            // 
            this.butBrowse.Location = new System.Drawing.Point(311, 66);
            this.butBrowse.Name = "butBrowse";
            this.butBrowse.Size = new System.Drawing.Size(70, 23);
            this.butBrowse.TabIndex = 4;
            this.butBrowse.Text = "Browse...";
            this.butBrowse.UseVisualStyleBackColor = true;
            this.butBrowse.Click += new System.EventHandler(this.butBrowse_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Map Zoom:";
            // 
            // numMapZoom
            // 
            this.numMapZoom.Location = new System.Drawing.Point(200, 104);
            this.numMapZoom.Maximum = new decimal(new int[] {
            18,
            0,
            0,
            0});
            this.numMapZoom.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numMapZoom.Name = "numMapZoom";
            this.numMapZoom.Size = new System.Drawing.Size(60, 20);
            this.numMapZoom.TabIndex = 6;
            this.numMapZoom.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Mouse Tune Speed (on next start):";
            // 
            // numMouseSpeed
            // 
            this.numMouseSpeed.Location = new System.Drawing.Point(200, 132);
            this.numMouseSpeed.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numMouseSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMouseSpeed.Name = "numMouseSpeed";
            this.numMouseSpeed.Size = new System.Drawing.Size(60, 20);
            this.numMouseSpeed.TabIndex = 8;
            this.numMouseSpeed.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // tabLocation
            // 
            this.tabLocation.Controls.Add(this.label5);
            this.tabLocation.Controls.Add(this.txtLat);
            this.tabLocation.Controls.Add(this.label6);
            this.tabLocation.Controls.Add(this.txtLong);
            this.tabLocation.Controls.Add(this.label7);
            this.tabLocation.Controls.Add(this.txtNGR);
            this.tabLocation.Controls.Add(this.chkNGRRestrict);
            this.tabLocation.Location = new System.Drawing.Point(4, 22);
            this.tabLocation.Name = "tabLocation";
            this.tabLocation.Padding = new System.Windows.Forms.Padding(3);
            this.tabLocation.Size = new System.Drawing.Size(392, 164);
            this.tabLocation.TabIndex = 1;
            this.tabLocation.Text = "Location";
            this.tabLocation.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Latitude (e.g. 51.4778):";
            // 
            // txtLat
            // 
            this.txtLat.Location = new System.Drawing.Point(160, 15);
            this.txtLat.Name = "txtLat";
            this.txtLat.Size = new System.Drawing.Size(120, 20);
            this.txtLat.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Longitude (e.g. -0.0015):";
            // 
            // txtLong
            // 
            this.txtLong.Location = new System.Drawing.Point(160, 45);
            this.txtLong.Name = "txtLong";
            this.txtLong.Size = new System.Drawing.Size(120, 20);
            this.txtLong.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "NGR (e.g. TQ 38878 77336):";
            // 
            // txtNGR
            // 
            this.txtNGR.Location = new System.Drawing.Point(160, 75);
            this.txtNGR.Name = "txtNGR";
            this.txtNGR.Size = new System.Drawing.Size(120, 20);
            this.txtNGR.TabIndex = 5;
            // 
            // chkNGRRestrict
            // 
            this.chkNGRRestrict.AutoSize = true;
            this.chkNGRRestrict.Location = new System.Drawing.Point(15, 108);
            this.chkNGRRestrict.Name = "chkNGRRestrict";
            this.chkNGRRestrict.Size = new System.Drawing.Size(280, 17);
            this.chkNGRRestrict.TabIndex = 6;
            this.chkNGRRestrict.Text = "Only list licences in my NGR square (its first 2 letters)";
            this.chkNGRRestrict.UseVisualStyleBackColor = true;
            // 
            // tabAudio
            // 
            this.tabAudio.Controls.Add(this.label8);
            this.tabAudio.Controls.Add(this.cmbWaveIn);
            this.tabAudio.Controls.Add(this.label9);
            this.tabAudio.Controls.Add(this.cmbWaveOut);
            this.tabAudio.Location = new System.Drawing.Point(4, 22);
            this.tabAudio.Name = "tabAudio";
            this.tabAudio.Padding = new System.Windows.Forms.Padding(3);
            this.tabAudio.Size = new System.Drawing.Size(392, 164);
            this.tabAudio.TabIndex = 2;
            this.tabAudio.Text = "Recording";
            this.tabAudio.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Recording input device:";
            // 
            // cmbWaveIn
            // 
            this.cmbWaveIn.Location = new System.Drawing.Point(15, 36);
            this.cmbWaveIn.Name = "cmbWaveIn";
            this.cmbWaveIn.Size = new System.Drawing.Size(360, 21);
            this.cmbWaveIn.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 72);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Playback output device:";
            // 
            // cmbWaveOut
            // 
            this.cmbWaveOut.Location = new System.Drawing.Point(15, 90);
            this.cmbWaveOut.Name = "cmbWaveOut";
            this.cmbWaveOut.Size = new System.Drawing.Size(360, 21);
            this.cmbWaveOut.TabIndex = 3;
            // 
            // butSave
            // 
            this.butSave.Location = new System.Drawing.Point(256, 210);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(75, 27);
            this.butSave.TabIndex = 1;
            this.butSave.Text = "Save";
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(337, 210);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 27);
            this.butCancel.TabIndex = 2;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // Settings
            // 
            this.AcceptButton = this.butSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(424, 249);
            this.Controls.Add(this.tabSettings);
            this.Controls.Add(this.butSave);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.Settings_Load);
            this.tabSettings.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMapZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMouseSpeed)).EndInit();
            this.tabLocation.ResumeLayout(false);
            this.tabLocation.PerformLayout();
            this.tabAudio.ResumeLayout(false);
            this.tabAudio.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabSettings;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbAutoStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDataFilePath;
        private System.Windows.Forms.Button butBrowse;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numMapZoom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numMouseSpeed;
        private System.Windows.Forms.TabPage tabLocation;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtLat;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtLong;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtNGR;
        private System.Windows.Forms.CheckBox chkNGRRestrict;
        private System.Windows.Forms.TabPage tabAudio;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbWaveIn;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbWaveOut;
        private System.Windows.Forms.Button butSave;
        private System.Windows.Forms.Button butCancel;
    }
}
