namespace DV1_Control
{
    partial class FreqScope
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FreqScope));
            this.bandscope = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.txtLower = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUpper = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.comboStep = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkPeakHold = new System.Windows.Forms.CheckBox();
            this.chkExtendedFreqInfo = new System.Windows.Forms.CheckBox();
            this.butAddMem = new System.Windows.Forms.Button();
            this.panelControl = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.butStop = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSpeed = new System.Windows.Forms.ComboBox();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.butZoomIn = new System.Windows.Forms.Button();
            this.butZoomOut = new System.Windows.Forms.Button();
            this.labZoomLevel = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Label();
            this.butXZoomIn = new System.Windows.Forms.Button();
            this.butXZoomOut = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bandscope)).BeginInit();
            this.panelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // bandscope
            // 
            chartArea1.Name = "ChartArea1";
            this.bandscope.ChartAreas.Add(chartArea1);
            this.bandscope.Cursor = System.Windows.Forms.Cursors.Default;
            this.bandscope.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            legend1.Name = "Legend1";
            this.bandscope.Legends.Add(legend1);
            this.bandscope.Location = new System.Drawing.Point(0, 0);
            this.bandscope.Name = "bandscope";
            this.bandscope.RightToLeft = System.Windows.Forms.RightToLeft.No;
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.bandscope.Series.Add(series1);
            this.bandscope.Size = new System.Drawing.Size(869, 110);
            this.bandscope.TabIndex = 0;
            this.bandscope.Text = "chart1";
            this.bandscope.Click += new System.EventHandler(this.bandscope_Click);
            this.bandscope.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bandscope_MouseClick);
            this.bandscope.MouseHover += new System.EventHandler(this.bandscope_MouseHover);
            this.bandscope.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bandscope_MouseMove);
            // 
            // txtLower
            // 
            this.txtLower.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLower.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtLower.Location = new System.Drawing.Point(141, 5);
            this.txtLower.Name = "txtLower";
            this.txtLower.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLower.Size = new System.Drawing.Size(58, 20);
            this.txtLower.TabIndex = 1;
            this.txtLower.TextChanged += new System.EventHandler(this.txtLower_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(101, 9);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Range";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(202, 9);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "to";
            // 
            // txtUpper
            // 
            this.txtUpper.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtUpper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUpper.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtUpper.Location = new System.Drawing.Point(220, 5);
            this.txtUpper.Name = "txtUpper";
            this.txtUpper.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtUpper.Size = new System.Drawing.Size(58, 20);
            this.txtUpper.TabIndex = 4;
            this.txtUpper.TextChanged += new System.EventHandler(this.txtUpper_TextChanged);
            // 
            // button1
            // 
            this.button1.Cursor = System.Windows.Forms.Cursors.Default;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(479, 3);
            this.button1.Name = "button1";
            this.button1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button1.Size = new System.Drawing.Size(55, 25);
            this.button1.TabIndex = 5;
            this.button1.Text = "Start";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // comboStep
            // 
            this.comboStep.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboStep.FormattingEnabled = true;
            this.comboStep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.comboStep.Items.AddRange(new object[] {
            "000.01",
            "000.05",
            "000.10",
            "000.50",
            "001.00",
            "002.00",
            "005.00",
            "006.25",
            "007.50",
            "008.33",
            "009.00",
            "010.00",
            "012.50",
            "015.00",
            "020.00",
            "025.00",
            "030.00",
            "050.00",
            "100.00",
            "500.00"});
            this.comboStep.Location = new System.Drawing.Point(321, 5);
            this.comboStep.Name = "comboStep";
            this.comboStep.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboStep.Size = new System.Drawing.Size(72, 21);
            this.comboStep.TabIndex = 38;
            this.comboStep.SelectedIndexChanged += new System.EventHandler(this.comboStep_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(289, 9);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "Step";
            // 
            // chkPeakHold
            // 
            this.chkPeakHold.AutoSize = true;
            this.chkPeakHold.Location = new System.Drawing.Point(407, 7);
            this.chkPeakHold.Name = "chkPeakHold";
            this.chkPeakHold.Size = new System.Drawing.Size(76, 17);
            this.chkPeakHold.TabIndex = 40;
            this.chkPeakHold.Text = "Peak Hold";
            this.chkPeakHold.UseVisualStyleBackColor = true;
            this.chkPeakHold.CheckedChanged += new System.EventHandler(this.chkPeakHold_CheckedChanged);
            // 
            // chkExtendedFreqInfo
            // 
            this.chkExtendedFreqInfo.AutoSize = true;
            this.chkExtendedFreqInfo.Location = new System.Drawing.Point(586, 7);
            this.chkExtendedFreqInfo.Name = "chkExtendedFreqInfo";
            this.chkExtendedFreqInfo.Size = new System.Drawing.Size(214, 17);
            this.chkExtendedFreqInfo.TabIndex = 41;
            this.chkExtendedFreqInfo.Text = "Also show extended frequency matches";
            this.chkExtendedFreqInfo.UseVisualStyleBackColor = true;
            this.chkExtendedFreqInfo.CheckedChanged += new System.EventHandler(this.chkExtendedFreqInfo_CheckedChanged);
            // 
            // butAddMem
            // 
            this.butAddMem.Cursor = System.Windows.Forms.Cursors.Default;
            this.butAddMem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butAddMem.Location = new System.Drawing.Point(798, 3);
            this.butAddMem.Name = "butAddMem";
            this.butAddMem.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.butAddMem.Size = new System.Drawing.Size(62, 25);
            this.butAddMem.TabIndex = 42;
            this.butAddMem.Text = "Add Mem";
            this.butAddMem.UseVisualStyleBackColor = true;
            this.butAddMem.Visible = false;
            this.butAddMem.Click += new System.EventHandler(this.butAddMem_Click);
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.button2);
            this.panelControl.Controls.Add(this.butStop);
            this.panelControl.Controls.Add(this.label4);
            this.panelControl.Controls.Add(this.butAddMem);
            this.panelControl.Controls.Add(this.txtLower);
            this.panelControl.Controls.Add(this.chkExtendedFreqInfo);
            this.panelControl.Controls.Add(this.label1);
            this.panelControl.Controls.Add(this.label2);
            this.panelControl.Controls.Add(this.label3);
            this.panelControl.Controls.Add(this.txtUpper);
            this.panelControl.Controls.Add(this.comboStep);
            this.panelControl.Controls.Add(this.button1);
            this.panelControl.Controls.Add(this.chkPeakHold);
            this.panelControl.Location = new System.Drawing.Point(0, 112);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(869, 31);
            this.panelControl.TabIndex = 43;
            this.panelControl.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControl_Paint);
            // 
            // button2
            // 
            this.button2.Cursor = System.Windows.Forms.Cursors.Default;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(7, 3);
            this.button2.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.button2.Name = "button2";
            this.button2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button2.Size = new System.Drawing.Size(82, 25);
            this.button2.TabIndex = 45;
            this.button2.Text = "Search Banks";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // butStop
            // 
            this.butStop.Cursor = System.Windows.Forms.Cursors.Default;
            this.butStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butStop.Location = new System.Drawing.Point(539, 3);
            this.butStop.Name = "butStop";
            this.butStop.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.butStop.Size = new System.Drawing.Size(38, 25);
            this.butStop.TabIndex = 44;
            this.butStop.Text = "Stop";
            this.butStop.UseVisualStyleBackColor = true;
            this.butStop.Visible = false;
            this.butStop.Click += new System.EventHandler(this.butStop_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(838, 8);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label4.Size = new System.Drawing.Size(16, 13);
            this.label4.TabIndex = 43;
            this.label4.Text = "to";
            this.label4.Visible = false;
            // 
            // cmbSpeed
            // 
            this.cmbSpeed.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSpeed.FormattingEnabled = true;
            this.cmbSpeed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbSpeed.Items.AddRange(new object[] {
            "Fast",
            "Med",
            "Slow"});
            this.cmbSpeed.Location = new System.Drawing.Point(811, 1);
            this.cmbSpeed.Name = "cmbSpeed";
            this.cmbSpeed.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbSpeed.Size = new System.Drawing.Size(44, 21);
            this.cmbSpeed.TabIndex = 44;
            this.cmbSpeed.SelectedIndexChanged += new System.EventHandler(this.cmbSpeed_SelectedIndexChanged);
            // 
            // cmbMode
            // 
            this.cmbMode.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbMode.Items.AddRange(new object[] {
            "Scope",
            "Waterfall"});
            this.cmbMode.Location = new System.Drawing.Point(727, 1);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbMode.Size = new System.Drawing.Size(78, 21);
            this.cmbMode.TabIndex = 45;
            this.cmbMode.SelectedIndexChanged += new System.EventHandler(this.cmbMode_SelectedIndexChanged);
            // 
            // butZoomIn
            // 
            this.butZoomIn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butZoomIn.BackgroundImage")));
            this.butZoomIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.butZoomIn.Location = new System.Drawing.Point(8, 21);
            this.butZoomIn.Name = "butZoomIn";
            this.butZoomIn.Size = new System.Drawing.Size(28, 29);
            this.butZoomIn.TabIndex = 46;
            this.butZoomIn.UseVisualStyleBackColor = true;
            this.butZoomIn.Visible = false;
            this.butZoomIn.Click += new System.EventHandler(this.butZoomIn_Click);
            // 
            // butZoomOut
            // 
            this.butZoomOut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butZoomOut.BackgroundImage")));
            this.butZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.butZoomOut.Location = new System.Drawing.Point(8, 53);
            this.butZoomOut.Name = "butZoomOut";
            this.butZoomOut.Size = new System.Drawing.Size(28, 29);
            this.butZoomOut.TabIndex = 47;
            this.butZoomOut.UseVisualStyleBackColor = true;
            this.butZoomOut.Visible = false;
            this.butZoomOut.Click += new System.EventHandler(this.butZoomOut_Click);
            // 
            // labZoomLevel
            // 
            this.labZoomLevel.AutoSize = true;
            this.labZoomLevel.Cursor = System.Windows.Forms.Cursors.Default;
            this.labZoomLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labZoomLevel.Location = new System.Drawing.Point(13, 5);
            this.labZoomLevel.Name = "labZoomLevel";
            this.labZoomLevel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labZoomLevel.Size = new System.Drawing.Size(23, 13);
            this.labZoomLevel.TabIndex = 48;
            this.labZoomLevel.Text = "Z:1";
            this.labZoomLevel.Visible = false;
            // 
            // timer1
            // 
            this.timer1.AutoSize = true;
            this.timer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.timer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timer1.Location = new System.Drawing.Point(808, 45);
            this.timer1.Name = "timer1";
            this.timer1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.timer1.Size = new System.Drawing.Size(16, 13);
            this.timer1.TabIndex = 49;
            this.timer1.Text = "to";
            this.timer1.Visible = false;
            // 
            // butXZoomIn
            // 
            this.butXZoomIn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butXZoomIn.BackgroundImage")));
            this.butXZoomIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.butXZoomIn.Location = new System.Drawing.Point(95, 81);
            this.butXZoomIn.Name = "butXZoomIn";
            this.butXZoomIn.Size = new System.Drawing.Size(28, 29);
            this.butXZoomIn.TabIndex = 50;
            this.butXZoomIn.UseVisualStyleBackColor = true;
            this.butXZoomIn.Click += new System.EventHandler(this.butXZoomIn_Click);
            // 
            // butXZoomOut
            // 
            this.butXZoomOut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butXZoomOut.BackgroundImage")));
            this.butXZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.butXZoomOut.Location = new System.Drawing.Point(126, 81);
            this.butXZoomOut.Name = "butXZoomOut";
            this.butXZoomOut.Size = new System.Drawing.Size(28, 29);
            this.butXZoomOut.TabIndex = 51;
            this.butXZoomOut.UseVisualStyleBackColor = true;
            this.butXZoomOut.Click += new System.EventHandler(this.butXZoomOut_Click);
            // 
            // FreqScope
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 146);
            this.ControlBox = false;
            this.Controls.Add(this.butXZoomOut);
            this.Controls.Add(this.butXZoomIn);
            this.Controls.Add(this.timer1);
            this.Controls.Add(this.labZoomLevel);
            this.Controls.Add(this.butZoomOut);
            this.Controls.Add(this.butZoomIn);
            this.Controls.Add(this.cmbMode);
            this.Controls.Add(this.cmbSpeed);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.bandscope);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FreqScope";
            this.Text = "Frequency Scope";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FreqScope_FormClosing);
            this.Load += new System.EventHandler(this.FreqScope_Load);
            this.MouseHover += new System.EventHandler(this.FreqScope_MouseHover);
            this.Resize += new System.EventHandler(this.FreqScope_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.bandscope)).EndInit();
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataVisualization.Charting.Chart bandscope;
        public System.Windows.Forms.TextBox txtLower;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtUpper;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.ComboBox comboStep;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkPeakHold;
        private System.Windows.Forms.CheckBox chkExtendedFreqInfo;
        private System.Windows.Forms.Button butAddMem;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.ComboBox cmbSpeed;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button butZoomIn;
        private System.Windows.Forms.Button butZoomOut;
        private System.Windows.Forms.Label labZoomLevel;
        private System.Windows.Forms.Label timer1;
        private System.Windows.Forms.Button butXZoomIn;
        private System.Windows.Forms.Button butXZoomOut;
        private System.Windows.Forms.Button butStop;
        private System.Windows.Forms.Button button2;
    }
}
