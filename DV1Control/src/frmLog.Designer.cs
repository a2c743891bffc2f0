namespace DV1_Control
{
    partial class frmLog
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridLogView = new System.Windows.Forms.DataGridView();
            this.colFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstHeard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastheard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MatchMem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.signal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rawmode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.buttunetofound = new System.Windows.Forms.Button();
            this.butAddFoundFreq = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridLogView)).BeginInit();
            this.SuspendLayout();
            // 
            // gridLogView
            // 
            this.gridLogView.AllowUserToAddRows = false;
            this.gridLogView.AllowUserToDeleteRows = false;
            this.gridLogView.AllowUserToResizeColumns = false;
            this.gridLogView.AllowUserToResizeRows = false;
            this.gridLogView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLogView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFreq,
            this.Mode,
            this.FirstHeard,
            this.lastheard,
            this.MatchMem,
            this.signal,
            this.hits,
            this.total,
            this.rawmode});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridLogView.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridLogView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridLogView.Location = new System.Drawing.Point(9, 10);
            this.gridLogView.MultiSelect = false;
            this.gridLogView.Name = "gridLogView";
            this.gridLogView.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridLogView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridLogView.RowHeadersVisible = false;
            this.gridLogView.RowHeadersWidth = 52;
            this.gridLogView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.gridLogView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridLogView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridLogView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLogView.Size = new System.Drawing.Size(589, 361);
            this.gridLogView.TabIndex = 1;
            this.gridLogView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLogView_CellContentClick);
            this.gridLogView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridLogView_CellFormatting);
            this.gridLogView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLogView_CellMouseEnter);
            this.gridLogView.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridLogView_RowValidating);
            this.gridLogView.SelectionChanged += new System.EventHandler(this.gridLogView_SelectionChanged);
            this.gridLogView.MouseHover += new System.EventHandler(this.gridLogView_MouseHover);
            // 
            // colFreq
            // 
            this.colFreq.HeaderText = "Freq";
            this.colFreq.Name = "colFreq";
            this.colFreq.ReadOnly = true;
            this.colFreq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFreq.Width = 75;
            // 
            // Mode
            // 
            this.Mode.HeaderText = "Mode";
            this.Mode.Name = "Mode";
            this.Mode.ReadOnly = true;
            this.Mode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mode.Width = 80;
            // 
            // FirstHeard
            // 
            this.FirstHeard.HeaderText = "First Heard";
            this.FirstHeard.Name = "FirstHeard";
            this.FirstHeard.ReadOnly = true;
            this.FirstHeard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FirstHeard.Width = 90;
            // 
            // lastheard
            // 
            this.lastheard.HeaderText = "Last Heard";
            this.lastheard.Name = "lastheard";
            this.lastheard.ReadOnly = true;
            this.lastheard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lastheard.Width = 90;
            // 
            // MatchMem
            // 
            this.MatchMem.HeaderText = "Memory";
            this.MatchMem.Name = "MatchMem";
            this.MatchMem.ReadOnly = true;
            this.MatchMem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MatchMem.Width = 120;
            // 
            // signal
            // 
            this.signal.HeaderText = "Signal";
            this.signal.Name = "signal";
            this.signal.ReadOnly = true;
            this.signal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.signal.Width = 50;
            // 
            // hits
            // 
            this.hits.HeaderText = "Hits";
            this.hits.Name = "hits";
            this.hits.ReadOnly = true;
            this.hits.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hits.Width = 40;
            // 
            // total
            // 
            this.total.HeaderText = "t";
            this.total.Name = "total";
            this.total.ReadOnly = true;
            this.total.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.total.Visible = false;
            this.total.Width = 10;
            // 
            // rawmode
            // 
            this.rawmode.HeaderText = "rawmode";
            this.rawmode.Name = "rawmode";
            this.rawmode.ReadOnly = true;
            this.rawmode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rawmode.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 380);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(71, 33);
            this.button1.TabIndex = 2;
            this.button1.Text = "Clear Log";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttunetofound
            // 
            this.buttunetofound.Location = new System.Drawing.Point(515, 380);
            this.buttunetofound.Name = "buttunetofound";
            this.buttunetofound.Size = new System.Drawing.Size(82, 37);
            this.buttunetofound.TabIndex = 3;
            this.buttunetofound.Text = "Tune to found (VFO Z)";
            this.buttunetofound.UseVisualStyleBackColor = true;
            this.buttunetofound.Click += new System.EventHandler(this.buttunetofound_Click);
            // 
            // butAddFoundFreq
            // 
            this.butAddFoundFreq.Location = new System.Drawing.Point(402, 380);
            this.butAddFoundFreq.Name = "butAddFoundFreq";
            this.butAddFoundFreq.Size = new System.Drawing.Size(82, 37);
            this.butAddFoundFreq.TabIndex = 4;
            this.butAddFoundFreq.Text = "Add to Memory";
            this.butAddFoundFreq.UseVisualStyleBackColor = true;
            this.butAddFoundFreq.Click += new System.EventHandler(this.butAddFoundFreq_Click);
            // 
            // frmLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 429);
            this.Controls.Add(this.butAddFoundFreq);
            this.Controls.Add(this.buttunetofound);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.gridLogView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmLog";
            this.Text = "View Log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLog_FormClosing);
            this.Load += new System.EventHandler(this.frmLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridLogView)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView gridLogView;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button buttunetofound;
        private System.Windows.Forms.Button butAddFoundFreq;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFreq;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn FirstHeard;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastheard;
        private System.Windows.Forms.DataGridViewTextBoxColumn MatchMem;
        private System.Windows.Forms.DataGridViewTextBoxColumn signal;
        private System.Windows.Forms.DataGridViewTextBoxColumn hits;
        private System.Windows.Forms.DataGridViewTextBoxColumn total;
        private System.Windows.Forms.DataGridViewTextBoxColumn rawmode;
    }
}
