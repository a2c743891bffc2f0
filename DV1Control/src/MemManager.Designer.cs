namespace DV1_Control
{
    partial class MemManager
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
            this.tabBanks = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.timerUpdMems = new System.Windows.Forms.Timer(this.components);
            this.tabSlider = new System.Windows.Forms.HScrollBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.butImport = new System.Windows.Forms.Button();
            this.butExport = new System.Windows.Forms.Button();
            this.butBackup = new System.Windows.Forms.Button();
            this.butRestore = new System.Windows.Forms.Button();
            this.labMessage = new System.Windows.Forms.Label();
            this.butOpen = new System.Windows.Forms.Button();
            this.butWriteToRadio = new System.Windows.Forms.Button();
            this.butAbandon = new System.Windows.Forms.Button();
            this.progWrites = new System.Windows.Forms.ProgressBar();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.tabBanks.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabBanks
            // 
            this.tabBanks.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabBanks.Controls.Add(this.tabPage1);
            this.tabBanks.Controls.Add(this.tabPage2);
            this.tabBanks.HotTrack = true;
            this.tabBanks.Location = new System.Drawing.Point(2, 31);
            this.tabBanks.Name = "tabBanks";
            this.tabBanks.Padding = new System.Drawing.Point(20, 5);
            this.tabBanks.SelectedIndex = 0;
            this.tabBanks.Size = new System.Drawing.Size(740, 385);
            this.tabBanks.TabIndex = 0;
            this.tabBanks.SelectedIndexChanged += new System.EventHandler(this.tabBanks_SelectedIndexChanged);
            this.tabBanks.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabBanks_Selecting);
            this.tabBanks.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.tabBanks_ControlAdded);
            this.tabBanks.DoubleClick += new System.EventHandler(this.tabBanks_DoubleClick);
            this.tabBanks.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabBanks_MouseClick);
            this.tabBanks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabBanks_MouseDown);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(732, 352);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(732, 352);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // timerUpdMems
            // 
            this.timerUpdMems.Interval = 50;
            this.timerUpdMems.Tick += new System.EventHandler(this.timerUpdMems_Tick);
            // 
            // tabSlider
            // 
            this.tabSlider.LargeChange = 1;
            this.tabSlider.Location = new System.Drawing.Point(4, 3);
            this.tabSlider.Name = "tabSlider";
            this.tabSlider.Size = new System.Drawing.Size(694, 26);
            this.tabSlider.TabIndex = 1;
            this.tabSlider.Scroll += new System.Windows.Forms.ScrollEventHandler(this.tabSlider_Scroll);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.butImport);
            this.panel1.Controls.Add(this.butExport);
            this.panel1.Controls.Add(this.butBackup);
            this.panel1.Controls.Add(this.butRestore);
            this.panel1.Location = new System.Drawing.Point(744, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(65, 376);
            this.panel1.TabIndex = 5;
            // 
            // butImport
            // 
            this.butImport.BackgroundImage = global::DV1_Control.Properties.Resources.import;
            this.butImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.butImport.Location = new System.Drawing.Point(4, 198);
            this.butImport.Name = "butImport";
            this.butImport.Size = new System.Drawing.Size(57, 58);
            this.butImport.TabIndex = 6;
            this.butImport.Text = "Import";
            this.butImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.butImport.UseVisualStyleBackColor = true;
            this.butImport.Click += new System.EventHandler(this.butImport_Click);
            // 
            // butExport
            // 
            this.butExport.BackgroundImage = global::DV1_Control.Properties.Resources.export;
            this.butExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.butExport.Location = new System.Drawing.Point(4, 131);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(57, 58);
            this.butExport.TabIndex = 5;
            this.butExport.Text = "Export";
            this.butExport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.butExport.UseVisualStyleBackColor = true;
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // butBackup
            // 
            this.butBackup.BackgroundImage = global::DV1_Control.Properties.Resources.backup;
            this.butBackup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.butBackup.Location = new System.Drawing.Point(3, 3);
            this.butBackup.Name = "butBackup";
            this.butBackup.Size = new System.Drawing.Size(57, 58);
            this.butBackup.TabIndex = 3;
            this.butBackup.Text = "Backup";
            this.butBackup.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.butBackup.UseVisualStyleBackColor = true;
            this.butBackup.Click += new System.EventHandler(this.butBackup_Click);
            // 
            // butRestore
            // 
            this.butRestore.BackgroundImage = global::DV1_Control.Properties.Resources.restore;
            this.butRestore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.butRestore.Location = new System.Drawing.Point(3, 67);
            this.butRestore.Name = "butRestore";
            this.butRestore.Size = new System.Drawing.Size(57, 58);
            this.butRestore.TabIndex = 4;
            this.butRestore.Text = "Restore";
            this.butRestore.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.butRestore.UseVisualStyleBackColor = true;
            this.butRestore.Click += new System.EventHandler(this.butRestore_Click);
            // 
            // labMessage
            // 
            this.labMessage.AutoSize = true;
            this.labMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labMessage.ForeColor = System.Drawing.Color.Red;
            this.labMessage.Location = new System.Drawing.Point(218, 0);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(170, 24);
            this.labMessage.TabIndex = 6;
            this.labMessage.Text = "Sending Updates";
            this.labMessage.Visible = false;
            // 
            // butOpen
            // 
            this.butOpen.BackgroundImage = global::DV1_Control.Properties.Resources.dropdown;
            this.butOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.butOpen.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butOpen.Font = new System.Drawing.Font("Wingdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.butOpen.Location = new System.Drawing.Point(701, 3);
            this.butOpen.Name = "butOpen";
            this.butOpen.Size = new System.Drawing.Size(41, 26);
            this.butOpen.TabIndex = 2;
            this.butOpen.UseVisualStyleBackColor = true;
            this.butOpen.Click += new System.EventHandler(this.butOpen_Click);
            // 
            // butWriteToRadio
            // 
            this.butWriteToRadio.Location = new System.Drawing.Point(3, 6);
            this.butWriteToRadio.Name = "butWriteToRadio";
            this.butWriteToRadio.Size = new System.Drawing.Size(97, 36);
            this.butWriteToRadio.TabIndex = 7;
            this.butWriteToRadio.Text = "Update Radio";
            this.butWriteToRadio.UseVisualStyleBackColor = true;
            this.butWriteToRadio.Visible = false;
            this.butWriteToRadio.Click += new System.EventHandler(this.butWriteToRadio_Click);
            // 
            // butAbandon
            // 
            this.butAbandon.Location = new System.Drawing.Point(106, 6);
            this.butAbandon.Name = "butAbandon";
            this.butAbandon.Size = new System.Drawing.Size(97, 36);
            this.butAbandon.TabIndex = 8;
            this.butAbandon.Text = "Abandon Changes";
            this.butAbandon.UseVisualStyleBackColor = true;
            this.butAbandon.Visible = false;
            this.butAbandon.Click += new System.EventHandler(this.butAbandon_Click);
            // 
            // progWrites
            // 
            this.progWrites.Cursor = System.Windows.Forms.Cursors.Default;
            this.progWrites.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progWrites.Location = new System.Drawing.Point(218, 25);
            this.progWrites.MarqueeAnimationSpeed = 50;
            this.progWrites.Maximum = 140;
            this.progWrites.Name = "progWrites";
            this.progWrites.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.progWrites.Size = new System.Drawing.Size(169, 22);
            this.progWrites.Step = 1;
            this.progWrites.TabIndex = 9;
            this.progWrites.Visible = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.progWrites);
            this.pnlBottom.Controls.Add(this.labMessage);
            this.pnlBottom.Controls.Add(this.butAbandon);
            this.pnlBottom.Controls.Add(this.butWriteToRadio);
            this.pnlBottom.Location = new System.Drawing.Point(6, 409);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(538, 47);
            this.pnlBottom.TabIndex = 10;
            // 
            // MemManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 460);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.butOpen);
            this.Controls.Add(this.tabSlider);
            this.Controls.Add(this.tabBanks);
            this.Name = "MemManager";
            this.Text = "Memory Manager";
            this.Activated += new System.EventHandler(this.MemManager_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MemManager_FormClosing);
            this.Load += new System.EventHandler(this.MemManager_Load);
            this.VisibleChanged += new System.EventHandler(this.MemManager_VisibleChanged);
            this.Resize += new System.EventHandler(this.MemManager_Resize);
            this.tabBanks.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabBanks;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Timer timerUpdMems;
        private System.Windows.Forms.HScrollBar tabSlider;
        private System.Windows.Forms.Button butOpen;
        private System.Windows.Forms.Button butBackup;
        private System.Windows.Forms.Button butRestore;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labMessage;
        private System.Windows.Forms.Button butExport;
        private System.Windows.Forms.Button butImport;
        private System.Windows.Forms.Button butWriteToRadio;
        private System.Windows.Forms.Button butAbandon;
        private System.Windows.Forms.ProgressBar progWrites;
        private System.Windows.Forms.Panel pnlBottom;
    }
}
