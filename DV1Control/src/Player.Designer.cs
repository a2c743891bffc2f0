namespace DV1_Control
{
    partial class Player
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridFileList = new System.Windows.Forms.DataGridView();
            this.butPlay = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMatchMem = new System.Windows.Forms.TextBox();
            this.butAddFoundFreq = new System.Windows.Forms.Button();
            this.buttunetofound = new System.Windows.Forms.Button();
            this.voltrack = new System.Windows.Forms.TrackBar();
            this.chkMute = new System.Windows.Forms.CheckBox();
            this.chkShort = new System.Windows.Forms.CheckBox();
            this.customWaveViewer1 = new DV1_Control.CustomWaveViewer();
            ((System.ComponentModel.ISupportInitialize)(this.gridFileList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.voltrack)).BeginInit();
            this.SuspendLayout();
            // 
            // gridFileList
            // 
            this.gridFileList.AllowUserToAddRows = false;
            this.gridFileList.AllowUserToDeleteRows = false;
            this.gridFileList.AllowUserToResizeColumns = false;
            this.gridFileList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridFileList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridFileList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridFileList.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridFileList.Location = new System.Drawing.Point(5, 6);
            this.gridFileList.Name = "gridFileList";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridFileList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridFileList.Size = new System.Drawing.Size(416, 268);
            this.gridFileList.TabIndex = 0;
            this.gridFileList.TabStop = false;
            this.gridFileList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFileList_CellContentClick);
            this.gridFileList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridFileList_RowsAdded);
            this.gridFileList.SelectionChanged += new System.EventHandler(this.gridFileList_SelectionChanged);
            this.gridFileList.Leave += new System.EventHandler(this.gridFileList_Leave);
            // 
            // butPlay
            // 
            this.butPlay.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butPlay.Location = new System.Drawing.Point(440, 12);
            this.butPlay.Name = "butPlay";
            this.butPlay.Size = new System.Drawing.Size(123, 37);
            this.butPlay.TabIndex = 3;
            this.butPlay.TabStop = false;
            this.butPlay.Text = "PLAY";
            this.butPlay.UseVisualStyleBackColor = true;
            this.butPlay.Click += new System.EventHandler(this.butPlay_Click);
            this.butPlay.Enter += new System.EventHandler(this.butPlay_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(424, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Matching Memory";
            // 
            // txtMatchMem
            // 
            this.txtMatchMem.Location = new System.Drawing.Point(426, 128);
            this.txtMatchMem.Multiline = true;
            this.txtMatchMem.Name = "txtMatchMem";
            this.txtMatchMem.Size = new System.Drawing.Size(151, 59);
            this.txtMatchMem.TabIndex = 5;
            this.txtMatchMem.TabStop = false;
            // 
            // butAddFoundFreq
            // 
            this.butAddFoundFreq.Location = new System.Drawing.Point(466, 192);
            this.butAddFoundFreq.Name = "butAddFoundFreq";
            this.butAddFoundFreq.Size = new System.Drawing.Size(69, 37);
            this.butAddFoundFreq.TabIndex = 7;
            this.butAddFoundFreq.TabStop = false;
            this.butAddFoundFreq.Text = "Add to Memory";
            this.butAddFoundFreq.UseVisualStyleBackColor = true;
            this.butAddFoundFreq.Click += new System.EventHandler(this.butAddFoundFreq_Click);
            // 
            // buttunetofound
            // 
            this.buttunetofound.Location = new System.Drawing.Point(501, 192);
            this.buttunetofound.Name = "buttunetofound";
            this.buttunetofound.Size = new System.Drawing.Size(76, 37);
            this.buttunetofound.TabIndex = 8;
            this.buttunetofound.Text = "Tune to freq (VFO Z)";
            this.buttunetofound.UseVisualStyleBackColor = true;
            this.buttunetofound.Visible = false;
            this.buttunetofound.Click += new System.EventHandler(this.buttunetofound_Click);
            // 
            // voltrack
            // 
            this.voltrack.Cursor = System.Windows.Forms.Cursors.Default;
            this.voltrack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.voltrack.Location = new System.Drawing.Point(432, 233);
            this.voltrack.Maximum = 100;
            this.voltrack.Name = "voltrack";
            this.voltrack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.voltrack.Size = new System.Drawing.Size(142, 45);
            this.voltrack.TabIndex = 86;
            this.voltrack.TabStop = false;
            this.voltrack.Scroll += new System.EventHandler(this.voltrack_Scroll);
            // 
            // chkMute
            // 
            this.chkMute.AutoSize = true;
            this.chkMute.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMute.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkMute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMute.Location = new System.Drawing.Point(431, 58);
            this.chkMute.Name = "chkMute";
            this.chkMute.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMute.Size = new System.Drawing.Size(141, 17);
            this.chkMute.TabIndex = 87;
            this.chkMute.TabStop = false;
            this.chkMute.Text = "Mute radio when playing";
            this.chkMute.UseVisualStyleBackColor = true;
            this.chkMute.CheckedChanged += new System.EventHandler(this.chkMute_CheckedChanged);
            // 
            // chkShort
            // 
            this.chkShort.AutoSize = true;
            this.chkShort.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkShort.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkShort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShort.Location = new System.Drawing.Point(438, 82);
            this.chkShort.Name = "chkShort";
            this.chkShort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkShort.Size = new System.Drawing.Size(133, 17);
            this.chkShort.TabIndex = 88;
            this.chkShort.TabStop = false;
            this.chkShort.Text = "Show over 5 secs only";
            this.chkShort.UseVisualStyleBackColor = true;
            this.chkShort.CheckedChanged += new System.EventHandler(this.chkShort_CheckedChanged);
            // 
            // customWaveViewer1
            // 
            this.customWaveViewer1.Location = new System.Drawing.Point(5, 280);
            this.customWaveViewer1.Name = "customWaveViewer1";
            this.customWaveViewer1.PenColor = System.Drawing.Color.DodgerBlue;
            this.customWaveViewer1.PenWidth = 1F;
            this.customWaveViewer1.SamplesPerPixel = 128;
            this.customWaveViewer1.Size = new System.Drawing.Size(573, 48);
            this.customWaveViewer1.StartPosition = ((long)(0));
            this.customWaveViewer1.TabIndex = 6;
            this.customWaveViewer1.TabStop = false;
            this.customWaveViewer1.WaveStream = null;
            this.customWaveViewer1.Load += new System.EventHandler(this.customWaveViewer1_Load);
            // 
            // Player
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 334);
            this.Controls.Add(this.chkShort);
            this.Controls.Add(this.chkMute);
            this.Controls.Add(this.voltrack);
            this.Controls.Add(this.butAddFoundFreq);
            this.Controls.Add(this.customWaveViewer1);
            this.Controls.Add(this.txtMatchMem);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.butPlay);
            this.Controls.Add(this.gridFileList);
            this.Controls.Add(this.buttunetofound);
            this.KeyPreview = true;
            this.Name = "Player";
            this.Text = "Player";
            this.Activated += new System.EventHandler(this.Player_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Player_FormClosing);
            this.Load += new System.EventHandler(this.Player_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridFileList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.voltrack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView gridFileList;
        private System.Windows.Forms.Button butPlay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMatchMem;
        private CustomWaveViewer customWaveViewer1;
        private System.Windows.Forms.Button butAddFoundFreq;
        private System.Windows.Forms.Button buttunetofound;
        private System.Windows.Forms.TrackBar voltrack;
        private System.Windows.Forms.CheckBox chkMute;
        private System.Windows.Forms.CheckBox chkShort;
    }
}
