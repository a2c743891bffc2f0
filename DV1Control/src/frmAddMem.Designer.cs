namespace DV1_Control
{
    partial class frmAddMem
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
            this.labFreq = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labMode = new System.Windows.Forms.Label();
            this.labModetext = new System.Windows.Forms.Label();
            this.comboMemBank = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labFreechan = new System.Windows.Forms.Label();
            this.cmbChanlist = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.butAddMem = new System.Windows.Forms.Button();
            this.radioUseNext = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioUseSelected = new System.Windows.Forms.RadioButton();
            this.txtMemtag = new System.Windows.Forms.TextBox();
            this.lab12Chars = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labFreq
            // 
            this.labFreq.AutoSize = true;
            this.labFreq.Location = new System.Drawing.Point(66, 46);
            this.labFreq.Name = "labFreq";
            this.labFreq.Size = new System.Drawing.Size(35, 13);
            this.labFreq.TabIndex = 0;
            this.labFreq.Text = "label1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Freq:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(37, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(168, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Add Memory Channel";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(166, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Mode:";
            // 
            // labMode
            // 
            this.labMode.AutoSize = true;
            this.labMode.Location = new System.Drawing.Point(210, 46);
            this.labMode.Name = "labMode";
            this.labMode.Size = new System.Drawing.Size(35, 13);
            this.labMode.TabIndex = 3;
            this.labMode.Text = "label1";
            // 
            // labModetext
            // 
            this.labModetext.AutoSize = true;
            this.labModetext.Location = new System.Drawing.Point(272, 46);
            this.labModetext.Name = "labModetext";
            this.labModetext.Size = new System.Drawing.Size(35, 13);
            this.labModetext.TabIndex = 5;
            this.labModetext.Text = "label1";
            // 
            // comboMemBank
            // 
            this.comboMemBank.AutoCompleteCustomSource.AddRange(new string[] {
            "Bank 00",
            "Bank 01"});
            this.comboMemBank.FormattingEnabled = true;
            this.comboMemBank.Location = new System.Drawing.Point(34, 95);
            this.comboMemBank.Name = "comboMemBank";
            this.comboMemBank.Size = new System.Drawing.Size(119, 21);
            this.comboMemBank.TabIndex = 1;
            this.comboMemBank.SelectedIndexChanged += new System.EventHandler(this.comboMemBank_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Select Memory Bank";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(176, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Next free memory:";
            // 
            // labFreechan
            // 
            this.labFreechan.AutoSize = true;
            this.labFreechan.ForeColor = System.Drawing.Color.Red;
            this.labFreechan.Location = new System.Drawing.Point(284, 147);
            this.labFreechan.Name = "labFreechan";
            this.labFreechan.Size = new System.Drawing.Size(24, 13);
            this.labFreechan.TabIndex = 8;
            this.labFreechan.Text = "n/a";
            // 
            // cmbChanlist
            // 
            this.cmbChanlist.AutoCompleteCustomSource.AddRange(new string[] {
            "Bank 00",
            "Bank 01"});
            this.cmbChanlist.ForeColor = System.Drawing.Color.LightGray;
            this.cmbChanlist.FormattingEnabled = true;
            this.cmbChanlist.Location = new System.Drawing.Point(179, 172);
            this.cmbChanlist.Name = "cmbChanlist";
            this.cmbChanlist.Size = new System.Drawing.Size(188, 21);
            this.cmbChanlist.TabIndex = 4;
            this.cmbChanlist.Visible = false;
            this.cmbChanlist.SelectedIndexChanged += new System.EventHandler(this.cmbChanlist_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(175, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Memory Tag:";
            // 
            // butAddMem
            // 
            this.butAddMem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butAddMem.Location = new System.Drawing.Point(150, 229);
            this.butAddMem.Name = "butAddMem";
            this.butAddMem.Size = new System.Drawing.Size(84, 32);
            this.butAddMem.TabIndex = 5;
            this.butAddMem.Text = "ADD";
            this.butAddMem.UseVisualStyleBackColor = true;
            this.butAddMem.Click += new System.EventHandler(this.butAddMem_Click);
            // 
            // radioUseNext
            // 
            this.radioUseNext.AutoSize = true;
            this.radioUseNext.Checked = true;
            this.radioUseNext.Location = new System.Drawing.Point(3, 12);
            this.radioUseNext.Name = "radioUseNext";
            this.radioUseNext.Size = new System.Drawing.Size(93, 17);
            this.radioUseNext.TabIndex = 3;
            this.radioUseNext.Text = "Use Next Free";
            this.radioUseNext.UseVisualStyleBackColor = true;
            this.radioUseNext.CheckedChanged += new System.EventHandler(this.radioUseNext_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioUseSelected);
            this.panel1.Controls.Add(this.radioUseNext);
            this.panel1.Location = new System.Drawing.Point(34, 138);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(108, 65);
            this.panel1.TabIndex = 3;
            this.panel1.TabStop = true;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // radioUseSelected
            // 
            this.radioUseSelected.AutoSize = true;
            this.radioUseSelected.Location = new System.Drawing.Point(3, 35);
            this.radioUseSelected.Name = "radioUseSelected";
            this.radioUseSelected.Size = new System.Drawing.Size(81, 17);
            this.radioUseSelected.TabIndex = 4;
            this.radioUseSelected.Text = "Select Mem";
            this.radioUseSelected.UseVisualStyleBackColor = true;
            this.radioUseSelected.CheckedChanged += new System.EventHandler(this.radioUseSelected_CheckedChanged);
            // 
            // txtMemtag
            // 
            this.txtMemtag.Location = new System.Drawing.Point(178, 95);
            this.txtMemtag.Name = "txtMemtag";
            this.txtMemtag.Size = new System.Drawing.Size(189, 20);
            this.txtMemtag.TabIndex = 2;
            this.txtMemtag.TextChanged += new System.EventHandler(this.txtMemtag_TextChanged);
            this.txtMemtag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMemtag_KeyDown);
            // 
            // lab12Chars
            // 
            this.lab12Chars.AutoSize = true;
            this.lab12Chars.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab12Chars.ForeColor = System.Drawing.Color.Red;
            this.lab12Chars.Location = new System.Drawing.Point(176, 118);
            this.lab12Chars.Name = "lab12Chars";
            this.lab12Chars.Size = new System.Drawing.Size(180, 17);
            this.lab12Chars.TabIndex = 18;
            this.lab12Chars.Text = "12 Characters Maximum";
            this.lab12Chars.Visible = false;
            // 
            // frmAddMem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 297);
            this.Controls.Add(this.lab12Chars);
            this.Controls.Add(this.txtMemtag);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.butAddMem);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbChanlist);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labFreechan);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboMemBank);
            this.Controls.Add(this.labModetext);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labMode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labFreq);
            this.Name = "frmAddMem";
            this.Text = "AddMem";
            this.Activated += new System.EventHandler(this.frmAddMem_Activated);
            this.Load += new System.EventHandler(this.frmAddMem_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.Label labFreq;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label labMode;
        public System.Windows.Forms.Label labModetext;
        public System.Windows.Forms.ComboBox comboMemBank;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label labFreechan;
        public System.Windows.Forms.ComboBox cmbChanlist;
        public System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button butAddMem;
        private System.Windows.Forms.RadioButton radioUseNext;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioUseSelected;
        public System.Windows.Forms.TextBox txtMemtag;
        public System.Windows.Forms.Label lab12Chars;
    }
}
