namespace DV1_Control
{
    partial class Form1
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chkDebugOnMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.chkStopTimerMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.networkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chkShowCSMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStartServer = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsClock = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolLoadingLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.butTSCTCSS = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolCTCSSMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolCTCSSOFF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolCTCSSSEARCH = new System.Windows.Forms.ToolStripMenuItem();
            this.toolCTCSSSELECT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolCTCSSLIST = new System.Windows.Forms.ToolStripComboBox();
            this.toolDCSMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDCSOFF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDCSSEARCH = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDCSSELECT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDCSList = new System.Windows.Forms.ToolStripComboBox();
            this.freqDisplay = new System.Windows.Forms.Label();
            this.txtNewfreq = new System.Windows.Forms.TextBox();
            this.labCurmode = new System.Windows.Forms.Label();
            this.labMode = new System.Windows.Forms.Label();
            this.comboStep = new System.Windows.Forms.ComboBox();
            this.cmbNewStep = new System.Windows.Forms.ComboBox();
            this.labSig = new System.Windows.Forms.Label();
            this.sigstrength = new System.Windows.Forms.ProgressBar();
            this.busytext = new System.Windows.Forms.Label();
            this.labDIGITAL = new System.Windows.Forms.Label();
            this.labRXCC = new System.Windows.Forms.Label();
            this.labMatchMem = new System.Windows.Forms.Label();
            this.labCTCSS = new System.Windows.Forms.Label();
            this.labDCS = new System.Windows.Forms.Label();
            this.labSearchBankLinks = new System.Windows.Forms.Label();
            this.labScanBankLinks = new System.Windows.Forms.Label();
            this.labRxdata = new System.Windows.Forms.Label();
            this.butFM = new System.Windows.Forms.Button();
            this.butWFM = new System.Windows.Forms.Button();
            this.butAM = new System.Windows.Forms.Button();
            this.butSAH = new System.Windows.Forms.Button();
            this.butSAL = new System.Windows.Forms.Button();
            this.butUSB = new System.Windows.Forms.Button();
            this.butLSB = new System.Windows.Forms.Button();
            this.butCW = new System.Windows.Forms.Button();
            this.butAuto = new System.Windows.Forms.Button();
            this.butDstar = new System.Windows.Forms.Button();
            this.butYAESU = new System.Windows.Forms.Button();
            this.butAlinco = new System.Windows.Forms.Button();
            this.butNxdn = new System.Windows.Forms.Button();
            this.butP25 = new System.Windows.Forms.Button();
            this.butDpmr = new System.Windows.Forms.Button();
            this.butDMR = new System.Windows.Forms.Button();
            this.butTetratc = new System.Windows.Forms.Button();
            this.butTetradc = new System.Windows.Forms.Button();
            this.grpIFFM = new System.Windows.Forms.GroupBox();
            this.but200k = new System.Windows.Forms.Button();
            this.but100k = new System.Windows.Forms.Button();
            this.but30k = new System.Windows.Forms.Button();
            this.but15k = new System.Windows.Forms.Button();
            this.but6k = new System.Windows.Forms.Button();
            this.grpIFAM = new System.Windows.Forms.GroupBox();
            this.but15kam = new System.Windows.Forms.Button();
            this.but8k = new System.Windows.Forms.Button();
            this.but5k5 = new System.Windows.Forms.Button();
            this.but3k8 = new System.Windows.Forms.Button();
            this.grpIFSSB = new System.Windows.Forms.GroupBox();
            this.butIF2k6SSB = new System.Windows.Forms.Button();
            this.butIF1k8SSB = new System.Windows.Forms.Button();
            this.grpIFSAL = new System.Windows.Forms.GroupBox();
            this.butIF5k5SAM = new System.Windows.Forms.Button();
            this.butIF3k8SAM = new System.Windows.Forms.Button();
            this.grpIFCW = new System.Windows.Forms.GroupBox();
            this.butIF500Hz = new System.Windows.Forms.Button();
            this.butIF200Hz = new System.Windows.Forms.Button();
            this.selectvfoa = new System.Windows.Forms.Button();
            this.selectvfob = new System.Windows.Forms.Button();
            this.selectvfoz = new System.Windows.Forms.Button();
            this.butDown = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.MouseImage = new System.Windows.Forms.PictureBox();
            this.trackMouseSpeed = new System.Windows.Forms.TrackBar();
            this.labCursortuning = new System.Windows.Forms.Label();
            this.voltext = new System.Windows.Forms.Label();
            this.voltrack = new System.Windows.Forms.TrackBar();
            this.labVolLevel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.sqltrack = new System.Windows.Forms.TrackBar();
            this.labSqlLevel = new System.Windows.Forms.Label();
            this.butAutoSQL = new System.Windows.Forms.Button();
            this.butNoiseSql = new System.Windows.Forms.Button();
            this.butLevelSql = new System.Windows.Forms.Button();
            this.butSqlHard = new System.Windows.Forms.Button();
            this.PowerButtons = new System.Windows.Forms.GroupBox();
            this.turnon = new System.Windows.Forms.Button();
            this.turnoff = new System.Windows.Forms.Button();
            this.butMemMan = new System.Windows.Forms.Button();
            this.butScope = new System.Windows.Forms.Button();
            this.butFreqInfo = new System.Windows.Forms.Button();
            this.butRecording = new System.Windows.Forms.Button();
            this.butViewlog = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.progbarLoadingMem = new System.Windows.Forms.ProgressBar();
            this.labMessage = new System.Windows.Forms.Label();
            this.dummyCombo = new System.Windows.Forms.ComboBox();
            this.tabMems = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.comboMemBank = new System.Windows.Forms.ComboBox();
            this.txtBankName = new System.Windows.Forms.TextBox();
            this.butScanBank = new System.Windows.Forms.Button();
            this.gridMemories = new System.Windows.Forms.DataGridView();
            this.chkHoldBusyMem = new System.Windows.Forms.CheckBox();
            this.labScanHold = new System.Windows.Forms.Label();
            this.txtScanHold = new System.Windows.Forms.MaskedTextBox();
            this.labScanHang = new System.Windows.Forms.Label();
            this.txtScanHang = new System.Windows.Forms.MaskedTextBox();
            this.ProgSearch = new System.Windows.Forms.TabPage();
            this.gridSeachbank = new System.Windows.Forms.DataGridView();
            this.chkHoldOnBusy = new System.Windows.Forms.CheckBox();
            this.labHoldForSearch = new System.Windows.Forms.Label();
            this.txtHoldForSearch = new System.Windows.Forms.MaskedTextBox();
            this.labHangForSearch = new System.Windows.Forms.Label();
            this.textHangForSearch = new System.Windows.Forms.MaskedTextBox();
            this.labBankPass = new System.Windows.Forms.Label();
            this.cmbBankPass = new System.Windows.Forms.ComboBox();
            this.gridPassFreqs = new System.Windows.Forms.DataGridView();
            this.tabLinksPage = new System.Windows.Forms.TabPage();
            this.tabLinks = new System.Windows.Forms.TabControl();
            this.tabSearchLinks = new System.Windows.Forms.TabPage();
            this.cmbSearchBankLinks = new System.Windows.Forms.ComboBox();
            this.chkHoldBusySearch = new System.Windows.Forms.CheckBox();
            this.labtxtHoldForLinkSearch = new System.Windows.Forms.Label();
            this.txtHoldForLinkSearch = new System.Windows.Forms.TextBox();
            this.labtxtHangForLinkSearch = new System.Windows.Forms.Label();
            this.txtHangForLinkSearch = new System.Windows.Forms.TextBox();
            this.listBanks = new System.Windows.Forms.ListView();
            this.tabScanLinks = new System.Windows.Forms.TabPage();
            this.cmbScanBankLinks = new System.Windows.Forms.ComboBox();
            this.chkHoldBusyScan = new System.Windows.Forms.CheckBox();
            this.labtxtHoldForLinkScan = new System.Windows.Forms.Label();
            this.txtHoldForLinkScan = new System.Windows.Forms.TextBox();
            this.labtxtHangForLinkScan = new System.Windows.Forms.Label();
            this.txtHangForLinkScan = new System.Windows.Forms.TextBox();
            this.listbanksscan = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStep = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSearch = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colPassFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.processList = new System.Windows.Forms.Timer(this.components);
            this.whilebusy = new System.Windows.Forms.Timer(this.components);
            this.timerClock = new System.Windows.Forms.Timer(this.components);
            this.COMport = new System.IO.Ports.SerialPort(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.grpIFFM.SuspendLayout();
            this.grpIFAM.SuspendLayout();
            this.grpIFSSB.SuspendLayout();
            this.grpIFSAL.SuspendLayout();
            this.grpIFCW.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MouseImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackMouseSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.voltrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqltrack)).BeginInit();
            this.PowerButtons.SuspendLayout();
            this.tabMems.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMemories)).BeginInit();
            this.ProgSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSeachbank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPassFreqs)).BeginInit();
            this.tabLinksPage.SuspendLayout();
            this.tabLinks.SuspendLayout();
            this.tabSearchLinks.SuspendLayout();
            this.tabScanLinks.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.networkToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Size = new System.Drawing.Size(914, 24);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.viewLogToolStripMenuItem,
            this.chkDebugOnMenu,
            this.chkStopTimerMenu});
            this.optionsToolStripMenuItem.Text = "&Options";
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // viewLogToolStripMenuItem
            // 
            this.viewLogToolStripMenuItem.Text = "View &Log";
            this.viewLogToolStripMenuItem.Name = "viewLogToolStripMenuItem";
            this.viewLogToolStripMenuItem.Click += new System.EventHandler(this.viewLogToolStripMenuItem_Click);
            // 
            // chkDebugOnMenu
            // 
            this.chkDebugOnMenu.CheckOnClick = true;
            this.chkDebugOnMenu.Text = "&Debug Window";
            this.chkDebugOnMenu.Name = "chkDebugOnMenu";
            this.chkDebugOnMenu.Click += new System.EventHandler(this.chkDebugOnMenu_Click);
            // 
            // chkStopTimerMenu
            // 
            this.chkStopTimerMenu.CheckOnClick = true;
            this.chkStopTimerMenu.Text = "S&top Polling";
            this.chkStopTimerMenu.Name = "chkStopTimerMenu";
            this.chkStopTimerMenu.CheckedChanged += new System.EventHandler(this.chkStoptimer_CheckedChanged);
            // 
            // networkToolStripMenuItem
            // 
            this.networkToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chkShowCSMenu,
            this.mnuStartServer});
            this.networkToolStripMenuItem.Text = "&Network";
            this.networkToolStripMenuItem.Name = "networkToolStripMenuItem";
            // 
            // chkShowCSMenu
            // 
            this.chkShowCSMenu.Text = "&Client / Server";
            this.chkShowCSMenu.Name = "chkShowCSMenu";
            this.chkShowCSMenu.Click += new System.EventHandler(this.chkShowCSMenu_Click);
            // 
            // mnuStartServer
            // 
            this.mnuStartServer.Text = "Start &Server";
            this.mnuStartServer.Name = "mnuStartServer";
            this.mnuStartServer.Click += new System.EventHandler(this.mnuStartServer_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsClock,
            this.toolLoadingLabel,
            this.butTSCTCSS});
            this.statusStrip1.Location = new System.Drawing.Point(0, 495);
            this.statusStrip1.Size = new System.Drawing.Size(914, 22);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // tsClock
            // 
            this.tsClock.Text = "--";
            this.tsClock.Name = "tsClock";
            // 
            // toolLoadingLabel
            // 
            this.toolLoadingLabel.Text = "Loading memories...";
            this.toolLoadingLabel.Name = "toolLoadingLabel";
            // 
            // butTSCTCSS
            // 
            this.butTSCTCSS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolCTCSSMenu,
            this.toolDCSMenu});
            this.butTSCTCSS.Text = "CTCSS / DCS";
            this.butTSCTCSS.Visible = false;
            this.butTSCTCSS.Name = "butTSCTCSS";
            // 
            // toolCTCSSMenu
            // 
            this.toolCTCSSMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolCTCSSOFF,
            this.toolCTCSSSEARCH,
            this.toolCTCSSSELECT,
            this.toolCTCSSLIST});
            this.toolCTCSSMenu.Text = "CTCSS";
            this.toolCTCSSMenu.Name = "toolCTCSSMenu";
            // 
            // toolCTCSSOFF
            // 
            this.toolCTCSSOFF.Text = "Off";
            this.toolCTCSSOFF.Name = "toolCTCSSOFF";
            this.toolCTCSSOFF.Click += new System.EventHandler(this.toolCTCSSOFF_Click);
            // 
            // toolCTCSSSEARCH
            // 
            this.toolCTCSSSEARCH.Text = "Search";
            this.toolCTCSSSEARCH.Name = "toolCTCSSSEARCH";
            this.toolCTCSSSEARCH.Click += new System.EventHandler(this.toolCTCSSSEARCH_Click);
            // 
            // toolCTCSSSELECT
            // 
            this.toolCTCSSSELECT.Text = "Select";
            this.toolCTCSSSELECT.Name = "toolCTCSSSELECT";
            this.toolCTCSSSELECT.Click += new System.EventHandler(this.toolCTCSSSELECT_Click);
            // 
            // toolCTCSSLIST
            // 
            this.toolCTCSSLIST.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolCTCSSLIST.Name = "toolCTCSSLIST";
            // 
            // toolDCSMenu
            // 
            this.toolDCSMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolDCSOFF,
            this.toolDCSSEARCH,
            this.toolDCSSELECT,
            this.toolDCSList});
            this.toolDCSMenu.Text = "DCS";
            this.toolDCSMenu.Name = "toolDCSMenu";
            // 
            // toolDCSOFF
            // 
            this.toolDCSOFF.Text = "Off";
            this.toolDCSOFF.Name = "toolDCSOFF";
            this.toolDCSOFF.Click += new System.EventHandler(this.toolDCSOFF_Click);
            // 
            // toolDCSSEARCH
            // 
            this.toolDCSSEARCH.Text = "Search";
            this.toolDCSSEARCH.Name = "toolDCSSEARCH";
            this.toolDCSSEARCH.Click += new System.EventHandler(this.toolDCSSEARCH_Click);
            // 
            // toolDCSSELECT
            // 
            this.toolDCSSELECT.Text = "Select";
            this.toolDCSSELECT.Name = "toolDCSSELECT";
            this.toolDCSSELECT.Click += new System.EventHandler(this.toolDCSSELECT_Click);
            // 
            // toolDCSList
            // 
            this.toolDCSList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolDCSList.Name = "toolDCSList";
            // 
            // freqDisplay
            // 
            this.freqDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freqDisplay.Location = new System.Drawing.Point(8, 28);
            this.freqDisplay.Size = new System.Drawing.Size(250, 40);
            this.freqDisplay.Text = "---.-----";
            this.freqDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.freqDisplay.Name = "freqDisplay";
            this.freqDisplay.TabIndex = 2;
            this.freqDisplay.Click += new System.EventHandler(this.freqDisplay_Click);
            this.freqDisplay.TextChanged += new System.EventHandler(this.freqDisplay_TextChanged);
            // 
            // txtNewfreq
            // 
            this.txtNewfreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewfreq.Location = new System.Drawing.Point(8, 28);
            this.txtNewfreq.Size = new System.Drawing.Size(250, 38);
            this.txtNewfreq.Visible = false;
            this.txtNewfreq.Name = "txtNewfreq";
            this.txtNewfreq.TabIndex = 3;
            this.txtNewfreq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNewfreq_KeyDown);
            this.txtNewfreq.TextChanged += new System.EventHandler(this.txtNewfreq_TextChanged);
            this.txtNewfreq.Enter += new System.EventHandler(this.txtNewfreq_Enter);
            // 
            // labCurmode
            // 
            this.labCurmode.Location = new System.Drawing.Point(264, 28);
            this.labCurmode.Size = new System.Drawing.Size(150, 16);
            this.labCurmode.Text = "VFO: A";
            this.labCurmode.Name = "labCurmode";
            this.labCurmode.TabIndex = 4;
            // 
            // labMode
            // 
            this.labMode.Location = new System.Drawing.Point(264, 48);
            this.labMode.Size = new System.Drawing.Size(40, 16);
            this.labMode.Text = "";
            this.labMode.Name = "labMode";
            this.labMode.TabIndex = 5;
            // 
            // comboStep
            // 
            this.comboStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStep.FormattingEnabled = true;
            this.comboStep.Location = new System.Drawing.Point(330, 46);
            this.comboStep.Size = new System.Drawing.Size(80, 21);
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
            this.comboStep.Name = "comboStep";
            this.comboStep.TabIndex = 6;
            this.comboStep.SelectedIndexChanged += new System.EventHandler(this.comboStep_SelectedIndexChanged);
            this.comboStep.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboStep_MouseClick);
            // 
            // cmbNewStep
            // 
            this.cmbNewStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewStep.FormattingEnabled = true;
            this.cmbNewStep.Location = new System.Drawing.Point(330, 46);
            this.cmbNewStep.Size = new System.Drawing.Size(80, 21);
            this.cmbNewStep.Visible = false;
            this.cmbNewStep.Items.AddRange(new object[] {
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
            this.cmbNewStep.Name = "cmbNewStep";
            this.cmbNewStep.TabIndex = 7;
            this.cmbNewStep.SelectedIndexChanged += new System.EventHandler(this.cmbNewStep_SelectedIndexChanged);
            // 
            // labSig
            // 
            this.labSig.Location = new System.Drawing.Point(8, 72);
            this.labSig.Size = new System.Drawing.Size(50, 16);
            this.labSig.Text = "S0";
            this.labSig.Name = "labSig";
            this.labSig.TabIndex = 8;
            // 
            // sigstrength
            // 
            this.sigstrength.Location = new System.Drawing.Point(60, 73);
            this.sigstrength.Maximum = 140;
            this.sigstrength.Size = new System.Drawing.Size(198, 14);
            this.sigstrength.Name = "sigstrength";
            this.sigstrength.TabIndex = 9;
            this.sigstrength.Click += new System.EventHandler(this.sigstrength_Click);
            // 
            // busytext
            // 
            this.busytext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.busytext.ForeColor = System.Drawing.Color.Red;
            this.busytext.Location = new System.Drawing.Point(264, 70);
            this.busytext.Size = new System.Drawing.Size(50, 16);
            this.busytext.Text = "BUSY";
            this.busytext.Visible = false;
            this.busytext.Name = "busytext";
            this.busytext.TabIndex = 10;
            // 
            // labDIGITAL
            // 
            this.labDIGITAL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labDIGITAL.ForeColor = System.Drawing.Color.Blue;
            this.labDIGITAL.Location = new System.Drawing.Point(316, 70);
            this.labDIGITAL.Size = new System.Drawing.Size(70, 16);
            this.labDIGITAL.Text = "DIGITAL";
            this.labDIGITAL.Visible = false;
            this.labDIGITAL.Name = "labDIGITAL";
            this.labDIGITAL.TabIndex = 11;
            this.labDIGITAL.Click += new System.EventHandler(this.labDIGITAL_Click);
            // 
            // labRXCC
            // 
            this.labRXCC.Location = new System.Drawing.Point(264, 88);
            this.labRXCC.Size = new System.Drawing.Size(150, 16);
            this.labRXCC.Text = "";
            this.labRXCC.Visible = false;
            this.labRXCC.Name = "labRXCC";
            this.labRXCC.TabIndex = 12;
            // 
            // labMatchMem
            // 
            this.labMatchMem.Location = new System.Drawing.Point(8, 90);
            this.labMatchMem.Size = new System.Drawing.Size(250, 16);
            this.labMatchMem.Text = "";
            this.labMatchMem.Name = "labMatchMem";
            this.labMatchMem.TabIndex = 13;
            // 
            // labCTCSS
            // 
            this.labCTCSS.Location = new System.Drawing.Point(264, 106);
            this.labCTCSS.Size = new System.Drawing.Size(150, 16);
            this.labCTCSS.Text = "";
            this.labCTCSS.Visible = false;
            this.labCTCSS.Name = "labCTCSS";
            this.labCTCSS.TabIndex = 14;
            // 
            // labDCS
            // 
            this.labDCS.Location = new System.Drawing.Point(264, 122);
            this.labDCS.Size = new System.Drawing.Size(150, 16);
            this.labDCS.Text = "";
            this.labDCS.Visible = false;
            this.labDCS.Name = "labDCS";
            this.labDCS.TabIndex = 15;
            // 
            // labSearchBankLinks
            // 
            this.labSearchBankLinks.Location = new System.Drawing.Point(8, 106);
            this.labSearchBankLinks.Size = new System.Drawing.Size(250, 16);
            this.labSearchBankLinks.Text = "";
            this.labSearchBankLinks.Name = "labSearchBankLinks";
            this.labSearchBankLinks.TabIndex = 16;
            // 
            // labScanBankLinks
            // 
            this.labScanBankLinks.Location = new System.Drawing.Point(8, 122);
            this.labScanBankLinks.Size = new System.Drawing.Size(250, 16);
            this.labScanBankLinks.Text = "";
            this.labScanBankLinks.Name = "labScanBankLinks";
            this.labScanBankLinks.TabIndex = 17;
            // 
            // labRxdata
            // 
            this.labRxdata.Location = new System.Drawing.Point(264, 138);
            this.labRxdata.Size = new System.Drawing.Size(150, 56);
            this.labRxdata.Text = "";
            this.labRxdata.Visible = false;
            this.labRxdata.Name = "labRxdata";
            this.labRxdata.TabIndex = 18;
            // 
            // butFM
            // 
            this.butFM.Location = new System.Drawing.Point(8, 198);
            this.butFM.Size = new System.Drawing.Size(48, 24);
            this.butFM.Text = "FM";
            this.butFM.UseVisualStyleBackColor = true;
            this.butFM.Name = "butFM";
            this.butFM.TabIndex = 19;
            this.butFM.Click += new System.EventHandler(this.butFM_Click);
            // 
            // butWFM
            // 
            this.butWFM.Location = new System.Drawing.Point(58, 198);
            this.butWFM.Size = new System.Drawing.Size(48, 24);
            this.butWFM.Text = "WFM";
            this.butWFM.UseVisualStyleBackColor = true;
            this.butWFM.Name = "butWFM";
            this.butWFM.TabIndex = 20;
            this.butWFM.Click += new System.EventHandler(this.button3_Click);
            // 
            // butAM
            // 
            this.butAM.Location = new System.Drawing.Point(108, 198);
            this.butAM.Size = new System.Drawing.Size(48, 24);
            this.butAM.Text = "AM";
            this.butAM.UseVisualStyleBackColor = true;
            this.butAM.Name = "butAM";
            this.butAM.TabIndex = 21;
            this.butAM.Click += new System.EventHandler(this.butAM_Click);
            // 
            // butSAH
            // 
            this.butSAH.Location = new System.Drawing.Point(158, 198);
            this.butSAH.Size = new System.Drawing.Size(48, 24);
            this.butSAH.Text = "SAH";
            this.butSAH.UseVisualStyleBackColor = true;
            this.butSAH.Name = "butSAH";
            this.butSAH.TabIndex = 22;
            this.butSAH.Click += new System.EventHandler(this.butSAH_Click);
            // 
            // butSAL
            // 
            this.butSAL.Location = new System.Drawing.Point(208, 198);
            this.butSAL.Size = new System.Drawing.Size(48, 24);
            this.butSAL.Text = "SAL";
            this.butSAL.UseVisualStyleBackColor = true;
            this.butSAL.Name = "butSAL";
            this.butSAL.TabIndex = 23;
            this.butSAL.Click += new System.EventHandler(this.butSAL_Click);
            // 
            // butUSB
            // 
            this.butUSB.Location = new System.Drawing.Point(258, 198);
            this.butUSB.Size = new System.Drawing.Size(48, 24);
            this.butUSB.Text = "USB";
            this.butUSB.UseVisualStyleBackColor = true;
            this.butUSB.Name = "butUSB";
            this.butUSB.TabIndex = 24;
            this.butUSB.Click += new System.EventHandler(this.butUSB_Click);
            // 
            // butLSB
            // 
            this.butLSB.Location = new System.Drawing.Point(308, 198);
            this.butLSB.Size = new System.Drawing.Size(48, 24);
            this.butLSB.Text = "LSB";
            this.butLSB.UseVisualStyleBackColor = true;
            this.butLSB.Name = "butLSB";
            this.butLSB.TabIndex = 25;
            this.butLSB.Click += new System.EventHandler(this.butLSB_Click);
            // 
            // butCW
            // 
            this.butCW.Location = new System.Drawing.Point(358, 198);
            this.butCW.Size = new System.Drawing.Size(48, 24);
            this.butCW.Text = "CW";
            this.butCW.UseVisualStyleBackColor = true;
            this.butCW.Name = "butCW";
            this.butCW.TabIndex = 26;
            this.butCW.Click += new System.EventHandler(this.butCW_Click);
            // 
            // butAuto
            // 
            this.butAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butAuto.Location = new System.Drawing.Point(8, 224);
            this.butAuto.Size = new System.Drawing.Size(39, 24);
            this.butAuto.Text = "Auto";
            this.butAuto.UseVisualStyleBackColor = true;
            this.butAuto.Name = "butAuto";
            this.butAuto.TabIndex = 27;
            this.butAuto.Click += new System.EventHandler(this.butAuto_Click);
            // 
            // butDstar
            // 
            this.butDstar.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butDstar.Location = new System.Drawing.Point(48, 224);
            this.butDstar.Size = new System.Drawing.Size(39, 24);
            this.butDstar.Text = "D-Star";
            this.butDstar.UseVisualStyleBackColor = true;
            this.butDstar.Name = "butDstar";
            this.butDstar.TabIndex = 28;
            this.butDstar.Click += new System.EventHandler(this.butDstar_Click);
            // 
            // butYAESU
            // 
            this.butYAESU.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butYAESU.Location = new System.Drawing.Point(88, 224);
            this.butYAESU.Size = new System.Drawing.Size(39, 24);
            this.butYAESU.Text = "Yaesu";
            this.butYAESU.UseVisualStyleBackColor = true;
            this.butYAESU.Name = "butYAESU";
            this.butYAESU.TabIndex = 29;
            this.butYAESU.Click += new System.EventHandler(this.butYAESU_Click);
            // 
            // butAlinco
            // 
            this.butAlinco.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butAlinco.Location = new System.Drawing.Point(128, 224);
            this.butAlinco.Size = new System.Drawing.Size(39, 24);
            this.butAlinco.Text = "Alinco";
            this.butAlinco.UseVisualStyleBackColor = true;
            this.butAlinco.Name = "butAlinco";
            this.butAlinco.TabIndex = 30;
            this.butAlinco.Click += new System.EventHandler(this.butAlinco_Click);
            // 
            // butNxdn
            // 
            this.butNxdn.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butNxdn.Location = new System.Drawing.Point(168, 224);
            this.butNxdn.Size = new System.Drawing.Size(39, 24);
            this.butNxdn.Text = "NXDN";
            this.butNxdn.UseVisualStyleBackColor = true;
            this.butNxdn.Name = "butNxdn";
            this.butNxdn.TabIndex = 31;
            this.butNxdn.Click += new System.EventHandler(this.butNxdn_Click);
            // 
            // butP25
            // 
            this.butP25.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butP25.Location = new System.Drawing.Point(208, 224);
            this.butP25.Size = new System.Drawing.Size(39, 24);
            this.butP25.Text = "P25";
            this.butP25.UseVisualStyleBackColor = true;
            this.butP25.Name = "butP25";
            this.butP25.TabIndex = 32;
            this.butP25.Click += new System.EventHandler(this.butP25_Click);
            // 
            // butDpmr
            // 
            this.butDpmr.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butDpmr.Location = new System.Drawing.Point(248, 224);
            this.butDpmr.Size = new System.Drawing.Size(39, 24);
            this.butDpmr.Text = "dPMR";
            this.butDpmr.UseVisualStyleBackColor = true;
            this.butDpmr.Name = "butDpmr";
            this.butDpmr.TabIndex = 33;
            this.butDpmr.Click += new System.EventHandler(this.butDpmr_Click);
            // 
            // butDMR
            // 
            this.butDMR.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butDMR.Location = new System.Drawing.Point(288, 224);
            this.butDMR.Size = new System.Drawing.Size(39, 24);
            this.butDMR.Text = "DMR";
            this.butDMR.UseVisualStyleBackColor = true;
            this.butDMR.Name = "butDMR";
            this.butDMR.TabIndex = 34;
            this.butDMR.Click += new System.EventHandler(this.butDMR_Click);
            // 
            // butTetratc
            // 
            this.butTetratc.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butTetratc.Location = new System.Drawing.Point(328, 224);
            this.butTetratc.Size = new System.Drawing.Size(39, 24);
            this.butTetratc.Text = "T-TC";
            this.butTetratc.UseVisualStyleBackColor = true;
            this.butTetratc.Name = "butTetratc";
            this.butTetratc.TabIndex = 35;
            this.butTetratc.Click += new System.EventHandler(this.butTetratc_Click);
            // 
            // butTetradc
            // 
            this.butTetradc.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butTetradc.Location = new System.Drawing.Point(368, 224);
            this.butTetradc.Size = new System.Drawing.Size(39, 24);
            this.butTetradc.Text = "T-DM";
            this.butTetradc.UseVisualStyleBackColor = true;
            this.butTetradc.Name = "butTetradc";
            this.butTetradc.TabIndex = 36;
            this.butTetradc.Click += new System.EventHandler(this.butTetradc_Click);
            // 
            // grpIFFM
            // 
            this.grpIFFM.Controls.Add(this.but200k);
            this.grpIFFM.Controls.Add(this.but100k);
            this.grpIFFM.Controls.Add(this.but30k);
            this.grpIFFM.Controls.Add(this.but15k);
            this.grpIFFM.Controls.Add(this.but6k);
            this.grpIFFM.Location = new System.Drawing.Point(8, 250);
            this.grpIFFM.Size = new System.Drawing.Size(400, 44);
            this.grpIFFM.TabStop = false;
            this.grpIFFM.Text = "IF (FM)";
            this.grpIFFM.Visible = false;
            this.grpIFFM.Name = "grpIFFM";
            this.grpIFFM.TabIndex = 37;
            // 
            // but200k
            // 
            this.but200k.Location = new System.Drawing.Point(6, 15);
            this.but200k.Size = new System.Drawing.Size(60, 23);
            this.but200k.Text = "200k";
            this.but200k.UseVisualStyleBackColor = true;
            this.but200k.Name = "but200k";
            this.but200k.TabIndex = 38;
            this.but200k.Click += new System.EventHandler(this.but200k_Click);
            // 
            // but100k
            // 
            this.but100k.Location = new System.Drawing.Point(68, 15);
            this.but100k.Size = new System.Drawing.Size(60, 23);
            this.but100k.Text = "100k";
            this.but100k.UseVisualStyleBackColor = true;
            this.but100k.Name = "but100k";
            this.but100k.TabIndex = 39;
            this.but100k.Click += new System.EventHandler(this.but100k_Click);
            // 
            // but30k
            // 
            this.but30k.Location = new System.Drawing.Point(130, 15);
            this.but30k.Size = new System.Drawing.Size(60, 23);
            this.but30k.Text = "30k";
            this.but30k.UseVisualStyleBackColor = true;
            this.but30k.Name = "but30k";
            this.but30k.TabIndex = 40;
            this.but30k.Click += new System.EventHandler(this.but30k_Click);
            // 
            // but15k
            // 
            this.but15k.Location = new System.Drawing.Point(192, 15);
            this.but15k.Size = new System.Drawing.Size(60, 23);
            this.but15k.Text = "15k";
            this.but15k.UseVisualStyleBackColor = true;
            this.but15k.Name = "but15k";
            this.but15k.TabIndex = 41;
            this.but15k.Click += new System.EventHandler(this.but15k_Click);
            // 
            // but6k
            // 
            this.but6k.Location = new System.Drawing.Point(254, 15);
            this.but6k.Size = new System.Drawing.Size(60, 23);
            this.but6k.Text = "6k";
            this.but6k.UseVisualStyleBackColor = true;
            this.but6k.Name = "but6k";
            this.but6k.TabIndex = 42;
            this.but6k.Click += new System.EventHandler(this.but6k_Click);
            // 
            // grpIFAM
            // 
            this.grpIFAM.Controls.Add(this.but15kam);
            this.grpIFAM.Controls.Add(this.but8k);
            this.grpIFAM.Controls.Add(this.but5k5);
            this.grpIFAM.Controls.Add(this.but3k8);
            this.grpIFAM.Location = new System.Drawing.Point(8, 250);
            this.grpIFAM.Size = new System.Drawing.Size(400, 44);
            this.grpIFAM.TabStop = false;
            this.grpIFAM.Text = "IF (AM)";
            this.grpIFAM.Visible = false;
            this.grpIFAM.Name = "grpIFAM";
            this.grpIFAM.TabIndex = 43;
            // 
            // but15kam
            // 
            this.but15kam.Location = new System.Drawing.Point(6, 15);
            this.but15kam.Size = new System.Drawing.Size(60, 23);
            this.but15kam.Text = "15k";
            this.but15kam.UseVisualStyleBackColor = true;
            this.but15kam.Name = "but15kam";
            this.but15kam.TabIndex = 44;
            this.but15kam.Click += new System.EventHandler(this.but15kam_Click);
            // 
            // but8k
            // 
            this.but8k.Location = new System.Drawing.Point(68, 15);
            this.but8k.Size = new System.Drawing.Size(60, 23);
            this.but8k.Text = "8k";
            this.but8k.UseVisualStyleBackColor = true;
            this.but8k.Name = "but8k";
            this.but8k.TabIndex = 45;
            this.but8k.Click += new System.EventHandler(this.but8k_Click);
            // 
            // but5k5
            // 
            this.but5k5.Location = new System.Drawing.Point(130, 15);
            this.but5k5.Size = new System.Drawing.Size(60, 23);
            this.but5k5.Text = "5k5";
            this.but5k5.UseVisualStyleBackColor = true;
            this.but5k5.Name = "but5k5";
            this.but5k5.TabIndex = 46;
            this.but5k5.Click += new System.EventHandler(this.but5k5_Click);
            // 
            // but3k8
            // 
            this.but3k8.Location = new System.Drawing.Point(192, 15);
            this.but3k8.Size = new System.Drawing.Size(60, 23);
            this.but3k8.Text = "3k8";
            this.but3k8.UseVisualStyleBackColor = true;
            this.but3k8.Name = "but3k8";
            this.but3k8.TabIndex = 47;
            this.but3k8.Click += new System.EventHandler(this.but3k8_Click);
            // 
            // grpIFSSB
            // 
            this.grpIFSSB.Controls.Add(this.butIF2k6SSB);
            this.grpIFSSB.Controls.Add(this.butIF1k8SSB);
            this.grpIFSSB.Location = new System.Drawing.Point(8, 250);
            this.grpIFSSB.Size = new System.Drawing.Size(400, 44);
            this.grpIFSSB.TabStop = false;
            this.grpIFSSB.Text = "IF (SSB)";
            this.grpIFSSB.Visible = false;
            this.grpIFSSB.Name = "grpIFSSB";
            this.grpIFSSB.TabIndex = 48;
            // 
            // butIF2k6SSB
            // 
            this.butIF2k6SSB.Location = new System.Drawing.Point(6, 15);
            this.butIF2k6SSB.Size = new System.Drawing.Size(60, 23);
            this.butIF2k6SSB.Text = "2k6";
            this.butIF2k6SSB.UseVisualStyleBackColor = true;
            this.butIF2k6SSB.Name = "butIF2k6SSB";
            this.butIF2k6SSB.TabIndex = 49;
            this.butIF2k6SSB.Click += new System.EventHandler(this.butIF2k6SSB_Click);
            // 
            // butIF1k8SSB
            // 
            this.butIF1k8SSB.Location = new System.Drawing.Point(68, 15);
            this.butIF1k8SSB.Size = new System.Drawing.Size(60, 23);
            this.butIF1k8SSB.Text = "1k8";
            this.butIF1k8SSB.UseVisualStyleBackColor = true;
            this.butIF1k8SSB.Name = "butIF1k8SSB";
            this.butIF1k8SSB.TabIndex = 50;
            this.butIF1k8SSB.Click += new System.EventHandler(this.butIF1k8SSB_Click);
            // 
            // grpIFSAL
            // 
            this.grpIFSAL.Controls.Add(this.butIF5k5SAM);
            this.grpIFSAL.Controls.Add(this.butIF3k8SAM);
            this.grpIFSAL.Location = new System.Drawing.Point(8, 250);
            this.grpIFSAL.Size = new System.Drawing.Size(400, 44);
            this.grpIFSAL.TabStop = false;
            this.grpIFSAL.Text = "IF (SAM)";
            this.grpIFSAL.Visible = false;
            this.grpIFSAL.Name = "grpIFSAL";
            this.grpIFSAL.TabIndex = 51;
            // 
            // butIF5k5SAM
            // 
            this.butIF5k5SAM.Location = new System.Drawing.Point(6, 15);
            this.butIF5k5SAM.Size = new System.Drawing.Size(60, 23);
            this.butIF5k5SAM.Text = "5k5";
            this.butIF5k5SAM.UseVisualStyleBackColor = true;
            this.butIF5k5SAM.Name = "butIF5k5SAM";
            this.butIF5k5SAM.TabIndex = 52;
            this.butIF5k5SAM.Click += new System.EventHandler(this.butIF5k5SAM_Click);
            // 
            // butIF3k8SAM
            // 
            this.butIF3k8SAM.Location = new System.Drawing.Point(68, 15);
            this.butIF3k8SAM.Size = new System.Drawing.Size(60, 23);
            this.butIF3k8SAM.Text = "3k8";
            this.butIF3k8SAM.UseVisualStyleBackColor = true;
            this.butIF3k8SAM.Name = "butIF3k8SAM";
            this.butIF3k8SAM.TabIndex = 53;
            this.butIF3k8SAM.Click += new System.EventHandler(this.butIF3k8SAM_Click);
            // 
            // grpIFCW
            // 
            this.grpIFCW.Controls.Add(this.butIF500Hz);
            this.grpIFCW.Controls.Add(this.butIF200Hz);
            this.grpIFCW.Location = new System.Drawing.Point(8, 250);
            this.grpIFCW.Size = new System.Drawing.Size(400, 44);
            this.grpIFCW.TabStop = false;
            this.grpIFCW.Text = "IF (CW)";
            this.grpIFCW.Visible = false;
            this.grpIFCW.Name = "grpIFCW";
            this.grpIFCW.TabIndex = 54;
            // 
            // butIF500Hz
            // 
            this.butIF500Hz.Location = new System.Drawing.Point(6, 15);
            this.butIF500Hz.Size = new System.Drawing.Size(60, 23);
            this.butIF500Hz.Text = "500Hz";
            this.butIF500Hz.UseVisualStyleBackColor = true;
            this.butIF500Hz.Name = "butIF500Hz";
            this.butIF500Hz.TabIndex = 55;
            this.butIF500Hz.Click += new System.EventHandler(this.butIF500Hz_Click);
            // 
            // butIF200Hz
            // 
            this.butIF200Hz.Location = new System.Drawing.Point(68, 15);
            this.butIF200Hz.Size = new System.Drawing.Size(60, 23);
            this.butIF200Hz.Text = "200Hz";
            this.butIF200Hz.UseVisualStyleBackColor = true;
            this.butIF200Hz.Name = "butIF200Hz";
            this.butIF200Hz.TabIndex = 56;
            this.butIF200Hz.Click += new System.EventHandler(this.butIF200Hz_Click);
            // 
            // selectvfoa
            // 
            this.selectvfoa.Location = new System.Drawing.Point(8, 298);
            this.selectvfoa.Size = new System.Drawing.Size(52, 24);
            this.selectvfoa.Text = "VFO A";
            this.selectvfoa.UseVisualStyleBackColor = true;
            this.selectvfoa.Name = "selectvfoa";
            this.selectvfoa.TabIndex = 57;
            this.selectvfoa.Click += new System.EventHandler(this.selectvfoa_Click);
            // 
            // selectvfob
            // 
            this.selectvfob.Location = new System.Drawing.Point(62, 298);
            this.selectvfob.Size = new System.Drawing.Size(52, 24);
            this.selectvfob.Text = "VFO B";
            this.selectvfob.UseVisualStyleBackColor = true;
            this.selectvfob.Name = "selectvfob";
            this.selectvfob.TabIndex = 58;
            this.selectvfob.Click += new System.EventHandler(this.selectvfob_Click);
            // 
            // selectvfoz
            // 
            this.selectvfoz.Location = new System.Drawing.Point(116, 298);
            this.selectvfoz.Size = new System.Drawing.Size(52, 24);
            this.selectvfoz.Text = "VFO Z";
            this.selectvfoz.UseVisualStyleBackColor = true;
            this.selectvfoz.Name = "selectvfoz";
            this.selectvfoz.TabIndex = 59;
            this.selectvfoz.Click += new System.EventHandler(this.selectvfoz_Click);
            // 
            // butDown
            // 
            this.butDown.Location = new System.Drawing.Point(172, 298);
            this.butDown.Size = new System.Drawing.Size(40, 24);
            this.butDown.Text = "<";
            this.butDown.UseVisualStyleBackColor = true;
            this.butDown.Name = "butDown";
            this.butDown.TabIndex = 60;
            this.butDown.Click += new System.EventHandler(this.butDown_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(214, 298);
            this.button4.Size = new System.Drawing.Size(40, 24);
            this.button4.Text = ">";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Name = "button4";
            this.button4.TabIndex = 61;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // MouseImage
            // 
            this.MouseImage.Image = global::DV1_Control.Properties.Resources.mouse_clear;
            this.MouseImage.Location = new System.Drawing.Point(262, 294);
            this.MouseImage.Size = new System.Drawing.Size(32, 32);
            this.MouseImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.MouseImage.TabStop = false;
            this.MouseImage.Name = "MouseImage";
            this.MouseImage.TabIndex = 62;
            this.MouseImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseImage_MouseDown);
            this.MouseImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseImage_MouseUp);
            // 
            // trackMouseSpeed
            // 
            this.trackMouseSpeed.AutoSize = false;
            this.trackMouseSpeed.Location = new System.Drawing.Point(300, 296);
            this.trackMouseSpeed.Minimum = 1;
            this.trackMouseSpeed.Size = new System.Drawing.Size(110, 28);
            this.trackMouseSpeed.Value = 5;
            this.trackMouseSpeed.Name = "trackMouseSpeed";
            this.trackMouseSpeed.TabIndex = 63;
            // 
            // labCursortuning
            // 
            this.labCursortuning.Location = new System.Drawing.Point(8, 326);
            this.labCursortuning.Size = new System.Drawing.Size(250, 14);
            this.labCursortuning.Text = "Cursor keys, wheel and mouse buttons tune";
            this.labCursortuning.Name = "labCursortuning";
            this.labCursortuning.TabIndex = 64;
            // 
            // voltext
            // 
            this.voltext.Location = new System.Drawing.Point(8, 346);
            this.voltext.Size = new System.Drawing.Size(30, 16);
            this.voltext.Text = "Vol";
            this.voltext.Name = "voltext";
            this.voltext.TabIndex = 65;
            // 
            // voltrack
            // 
            this.voltrack.AutoSize = false;
            this.voltrack.Location = new System.Drawing.Point(36, 342);
            this.voltrack.Maximum = 40;
            this.voltrack.Size = new System.Drawing.Size(150, 28);
            this.voltrack.TickFrequency = 5;
            this.voltrack.Name = "voltrack";
            this.voltrack.TabIndex = 66;
            this.voltrack.Scroll += new System.EventHandler(this.voltrack_Scroll);
            // 
            // labVolLevel
            // 
            this.labVolLevel.Location = new System.Drawing.Point(188, 346);
            this.labVolLevel.Size = new System.Drawing.Size(26, 16);
            this.labVolLevel.Text = "0";
            this.labVolLevel.Name = "labVolLevel";
            this.labVolLevel.TabIndex = 67;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(218, 346);
            this.label7.Size = new System.Drawing.Size(30, 16);
            this.label7.Text = "Sql";
            this.label7.Name = "label7";
            this.label7.TabIndex = 68;
            // 
            // sqltrack
            // 
            this.sqltrack.AutoSize = false;
            this.sqltrack.Location = new System.Drawing.Point(246, 342);
            this.sqltrack.Maximum = 99;
            this.sqltrack.Size = new System.Drawing.Size(140, 28);
            this.sqltrack.TickFrequency = 10;
            this.sqltrack.Name = "sqltrack";
            this.sqltrack.TabIndex = 69;
            this.sqltrack.Scroll += new System.EventHandler(this.sqltrack_Scroll);
            // 
            // labSqlLevel
            // 
            this.labSqlLevel.Location = new System.Drawing.Point(388, 346);
            this.labSqlLevel.Size = new System.Drawing.Size(26, 16);
            this.labSqlLevel.Text = "0";
            this.labSqlLevel.Name = "labSqlLevel";
            this.labSqlLevel.TabIndex = 70;
            // 
            // butAutoSQL
            // 
            this.butAutoSQL.Location = new System.Drawing.Point(8, 374);
            this.butAutoSQL.Size = new System.Drawing.Size(54, 24);
            this.butAutoSQL.Text = "Auto";
            this.butAutoSQL.UseVisualStyleBackColor = true;
            this.butAutoSQL.Name = "butAutoSQL";
            this.butAutoSQL.TabIndex = 71;
            this.butAutoSQL.Click += new System.EventHandler(this.butAutoSQL_Click);
            // 
            // butNoiseSql
            // 
            this.butNoiseSql.Location = new System.Drawing.Point(64, 374);
            this.butNoiseSql.Size = new System.Drawing.Size(54, 24);
            this.butNoiseSql.Text = "Noise";
            this.butNoiseSql.UseVisualStyleBackColor = true;
            this.butNoiseSql.Name = "butNoiseSql";
            this.butNoiseSql.TabIndex = 72;
            this.butNoiseSql.Click += new System.EventHandler(this.butNoiseSql_Click);
            // 
            // butLevelSql
            // 
            this.butLevelSql.Location = new System.Drawing.Point(120, 374);
            this.butLevelSql.Size = new System.Drawing.Size(54, 24);
            this.butLevelSql.Text = "Level";
            this.butLevelSql.UseVisualStyleBackColor = true;
            this.butLevelSql.Name = "butLevelSql";
            this.butLevelSql.TabIndex = 73;
            this.butLevelSql.Click += new System.EventHandler(this.butLevelSql_Click);
            // 
            // butSqlHard
            // 
            this.butSqlHard.Location = new System.Drawing.Point(176, 374);
            this.butSqlHard.Size = new System.Drawing.Size(80, 24);
            this.butSqlHard.Text = "Hard SQL";
            this.butSqlHard.UseVisualStyleBackColor = true;
            this.butSqlHard.Name = "butSqlHard";
            this.butSqlHard.TabIndex = 74;
            this.butSqlHard.Click += new System.EventHandler(this.butSqlHard_Click);
            // 
            // PowerButtons
            // 
            this.PowerButtons.Controls.Add(this.turnon);
            this.PowerButtons.Controls.Add(this.turnoff);
            this.PowerButtons.Location = new System.Drawing.Point(262, 364);
            this.PowerButtons.Size = new System.Drawing.Size(148, 42);
            this.PowerButtons.TabStop = false;
            this.PowerButtons.Text = "Power";
            this.PowerButtons.Name = "PowerButtons";
            this.PowerButtons.TabIndex = 75;
            // 
            // turnon
            // 
            this.turnon.Location = new System.Drawing.Point(6, 14);
            this.turnon.Size = new System.Drawing.Size(66, 23);
            this.turnon.Text = "On";
            this.turnon.UseVisualStyleBackColor = true;
            this.turnon.Name = "turnon";
            this.turnon.TabIndex = 76;
            this.turnon.Click += new System.EventHandler(this.turnon_Click);
            // 
            // turnoff
            // 
            this.turnoff.Location = new System.Drawing.Point(76, 14);
            this.turnoff.Size = new System.Drawing.Size(66, 23);
            this.turnoff.Text = "Off";
            this.turnoff.UseVisualStyleBackColor = true;
            this.turnoff.Name = "turnoff";
            this.turnoff.TabIndex = 77;
            this.turnoff.Click += new System.EventHandler(this.turnoff_Click);
            // 
            // butMemMan
            // 
            this.butMemMan.Enabled = false;
            this.butMemMan.Location = new System.Drawing.Point(8, 410);
            this.butMemMan.Size = new System.Drawing.Size(65, 24);
            this.butMemMan.Text = "Mem Mgr";
            this.butMemMan.UseVisualStyleBackColor = true;
            this.butMemMan.Name = "butMemMan";
            this.butMemMan.TabIndex = 78;
            this.butMemMan.Click += new System.EventHandler(this.butMemMan_Click);
            // 
            // butScope
            // 
            this.butScope.Location = new System.Drawing.Point(75, 410);
            this.butScope.Size = new System.Drawing.Size(65, 24);
            this.butScope.Text = "Scope";
            this.butScope.UseVisualStyleBackColor = true;
            this.butScope.Name = "butScope";
            this.butScope.TabIndex = 79;
            this.butScope.Click += new System.EventHandler(this.butScope_Click);
            // 
            // butFreqInfo
            // 
            this.butFreqInfo.Location = new System.Drawing.Point(142, 410);
            this.butFreqInfo.Size = new System.Drawing.Size(65, 24);
            this.butFreqInfo.Text = "Freq Info";
            this.butFreqInfo.UseVisualStyleBackColor = true;
            this.butFreqInfo.Name = "butFreqInfo";
            this.butFreqInfo.TabIndex = 80;
            this.butFreqInfo.Click += new System.EventHandler(this.butFreqInfo_Click);
            // 
            // butRecording
            // 
            this.butRecording.Location = new System.Drawing.Point(209, 410);
            this.butRecording.Size = new System.Drawing.Size(65, 24);
            this.butRecording.Text = "Recorder";
            this.butRecording.UseVisualStyleBackColor = true;
            this.butRecording.Name = "butRecording";
            this.butRecording.TabIndex = 81;
            this.butRecording.Click += new System.EventHandler(this.butRecording_Click);
            // 
            // butViewlog
            // 
            this.butViewlog.Location = new System.Drawing.Point(276, 410);
            this.butViewlog.Size = new System.Drawing.Size(65, 24);
            this.butViewlog.Text = "Activity";
            this.butViewlog.UseVisualStyleBackColor = true;
            this.butViewlog.Name = "butViewlog";
            this.butViewlog.TabIndex = 82;
            this.butViewlog.Click += new System.EventHandler(this.butViewlog_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(343, 410);
            this.button5.Size = new System.Drawing.Size(65, 24);
            this.button5.Text = "Banks >>";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Name = "button5";
            this.button5.TabIndex = 83;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button5.VisibleChanged += new System.EventHandler(this.button5_VisibleChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(8, 440);
            this.button1.Size = new System.Drawing.Size(65, 24);
            this.button1.Text = "Record";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Name = "button1";
            this.button1.TabIndex = 84;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(75, 440);
            this.button2.Size = new System.Drawing.Size(65, 24);
            this.button2.Text = "Sql Mon";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Name = "button2";
            this.button2.TabIndex = 85;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // progbarLoadingMem
            // 
            this.progbarLoadingMem.Location = new System.Drawing.Point(148, 444);
            this.progbarLoadingMem.Maximum = 40;
            this.progbarLoadingMem.Size = new System.Drawing.Size(262, 16);
            this.progbarLoadingMem.Name = "progbarLoadingMem";
            this.progbarLoadingMem.TabIndex = 86;
            // 
            // labMessage
            // 
            this.labMessage.BackColor = System.Drawing.Color.Yellow;
            this.labMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labMessage.Location = new System.Drawing.Point(20, 206);
            this.labMessage.Size = new System.Drawing.Size(380, 110);
            this.labMessage.Text = "";
            this.labMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labMessage.Visible = false;
            this.labMessage.Name = "labMessage";
            this.labMessage.TabIndex = 87;
            // 
            // dummyCombo
            // 
            this.dummyCombo.FormattingEnabled = true;
            this.dummyCombo.Location = new System.Drawing.Point(-300, -300);
            this.dummyCombo.Size = new System.Drawing.Size(10, 21);
            this.dummyCombo.Name = "dummyCombo";
            this.dummyCombo.TabIndex = 88;
            this.dummyCombo.SelectedIndexChanged += new System.EventHandler(this.dummyCombo_SelectedIndexChanged);
            // 
            // tabMems
            // 
            this.tabMems.Controls.Add(this.tabPage2);
            this.tabMems.Controls.Add(this.ProgSearch);
            this.tabMems.Controls.Add(this.tabLinksPage);
            this.tabMems.Location = new System.Drawing.Point(430, 28);
            this.tabMems.SelectedIndex = 0;
            this.tabMems.Size = new System.Drawing.Size(474, 460);
            this.tabMems.Name = "tabMems";
            this.tabMems.TabIndex = 89;
            this.tabMems.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabScanSearch_Selecting);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.comboMemBank);
            this.tabPage2.Controls.Add(this.txtBankName);
            this.tabPage2.Controls.Add(this.butScanBank);
            this.tabPage2.Controls.Add(this.gridMemories);
            this.tabPage2.Controls.Add(this.chkHoldBusyMem);
            this.tabPage2.Controls.Add(this.labScanHold);
            this.tabPage2.Controls.Add(this.txtScanHold);
            this.tabPage2.Controls.Add(this.labScanHang);
            this.tabPage2.Controls.Add(this.txtScanHang);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(466, 378);
            this.tabPage2.Text = "Memories";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            this.tabPage2.Enter += new System.EventHandler(this.tabPage2_Enter);
            // 
            // comboMemBank
            // 
            this.comboMemBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMemBank.FormattingEnabled = true;
            this.comboMemBank.Location = new System.Drawing.Point(6, 6);
            this.comboMemBank.Size = new System.Drawing.Size(200, 21);
            this.comboMemBank.Name = "comboMemBank";
            this.comboMemBank.TabIndex = 90;
            this.comboMemBank.SelectedIndexChanged += new System.EventHandler(this.comboMemBank_SelectedIndexChanged);
            // 
            // txtBankName
            // 
            this.txtBankName.Location = new System.Drawing.Point(212, 6);
            this.txtBankName.MaxLength = 12;
            this.txtBankName.Size = new System.Drawing.Size(130, 20);
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.TabIndex = 91;
            this.txtBankName.TextChanged += new System.EventHandler(this.txtBankName_TextChanged);
            this.txtBankName.Validated += new System.EventHandler(this.txtBankName_Validated);
            this.txtBankName.Validating += new System.ComponentModel.CancelEventHandler(this.txtBankName_Validating);
            // 
            // butScanBank
            // 
            this.butScanBank.Location = new System.Drawing.Point(348, 5);
            this.butScanBank.Size = new System.Drawing.Size(110, 23);
            this.butScanBank.Text = "Scan Bank";
            this.butScanBank.UseVisualStyleBackColor = true;
            this.butScanBank.Name = "butScanBank";
            this.butScanBank.TabIndex = 92;
            this.butScanBank.Click += new System.EventHandler(this.butScanBank_Click);
            // 
            // gridMemories
            // 
            this.gridMemories.AllowUserToAddRows = false;
            this.gridMemories.AllowUserToDeleteRows = false;
            this.gridMemories.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMemories.Location = new System.Drawing.Point(6, 32);
            this.gridMemories.RowHeadersWidth = 30;
            this.gridMemories.Size = new System.Drawing.Size(454, 300);
            this.gridMemories.Name = "gridMemories";
            this.gridMemories.TabIndex = 93;
            this.gridMemories.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridMemories_CellBeginEdit);
            this.gridMemories.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMemories_CellContentClick);
            this.gridMemories.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMemories_CellEndEdit);
            this.gridMemories.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridMemories_CellValidating);
            // 
            // chkHoldBusyMem
            // 
            this.chkHoldBusyMem.Location = new System.Drawing.Point(6, 342);
            this.chkHoldBusyMem.Size = new System.Drawing.Size(110, 20);
            this.chkHoldBusyMem.Text = "Hold on busy";
            this.chkHoldBusyMem.UseVisualStyleBackColor = true;
            this.chkHoldBusyMem.Name = "chkHoldBusyMem";
            this.chkHoldBusyMem.TabIndex = 94;
            this.chkHoldBusyMem.CheckedChanged += new System.EventHandler(this.chkHoldBusyMem_CheckedChanged);
            // 
            // labScanHold
            // 
            this.labScanHold.Location = new System.Drawing.Point(120, 345);
            this.labScanHold.Size = new System.Drawing.Size(60, 16);
            this.labScanHold.Text = "Hold (s)";
            this.labScanHold.Name = "labScanHold";
            this.labScanHold.TabIndex = 95;
            // 
            // txtScanHold
            // 
            this.txtScanHold.Location = new System.Drawing.Point(180, 342);
            this.txtScanHold.Mask = "00";
            this.txtScanHold.Size = new System.Drawing.Size(30, 20);
            this.txtScanHold.Name = "txtScanHold";
            this.txtScanHold.TabIndex = 96;
            this.txtScanHold.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScanHold_KeyDown);
            this.txtScanHold.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.maskedTextBox1_MaskInputRejected);
            this.txtScanHold.TextChanged += new System.EventHandler(this.txtScanHold_TextChanged);
            // 
            // labScanHang
            // 
            this.labScanHang.Location = new System.Drawing.Point(220, 345);
            this.labScanHang.Size = new System.Drawing.Size(60, 16);
            this.labScanHang.Text = "Hang (s)";
            this.labScanHang.Name = "labScanHang";
            this.labScanHang.TabIndex = 97;
            // 
            // txtScanHang
            // 
            this.txtScanHang.Location = new System.Drawing.Point(280, 342);
            this.txtScanHang.Mask = "00";
            this.txtScanHang.Size = new System.Drawing.Size(30, 20);
            this.txtScanHang.Name = "txtScanHang";
            this.txtScanHang.TabIndex = 98;
            this.txtScanHang.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScanHang_KeyDown);
            this.txtScanHang.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.txtScanHang_MaskInputRejected);
            this.txtScanHang.TextChanged += new System.EventHandler(this.txtScanHang_TextChanged);
            // 
            // ProgSearch
            // 
            this.ProgSearch.Controls.Add(this.gridSeachbank);
            this.ProgSearch.Controls.Add(this.chkHoldOnBusy);
            this.ProgSearch.Controls.Add(this.labHoldForSearch);
            this.ProgSearch.Controls.Add(this.txtHoldForSearch);
            this.ProgSearch.Controls.Add(this.labHangForSearch);
            this.ProgSearch.Controls.Add(this.textHangForSearch);
            this.ProgSearch.Controls.Add(this.labBankPass);
            this.ProgSearch.Controls.Add(this.cmbBankPass);
            this.ProgSearch.Controls.Add(this.gridPassFreqs);
            this.ProgSearch.Location = new System.Drawing.Point(4, 22);
            this.ProgSearch.Padding = new System.Windows.Forms.Padding(3);
            this.ProgSearch.Size = new System.Drawing.Size(466, 378);
            this.ProgSearch.Text = "Search Banks";
            this.ProgSearch.UseVisualStyleBackColor = true;
            this.ProgSearch.Name = "ProgSearch";
            // 
            // gridSeachbank
            // 
            this.gridSeachbank.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colStart,
            this.colEnd,
            this.colStep,
            this.colMode,
            this.colSearch});
            this.gridSeachbank.AllowUserToAddRows = false;
            this.gridSeachbank.AllowUserToDeleteRows = false;
            this.gridSeachbank.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSeachbank.Location = new System.Drawing.Point(6, 6);
            this.gridSeachbank.RowHeadersWidth = 40;
            this.gridSeachbank.Size = new System.Drawing.Size(454, 250);
            this.gridSeachbank.Name = "gridSeachbank";
            this.gridSeachbank.TabIndex = 99;
            this.gridSeachbank.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridSeachbank_CellBeginEdit);
            this.gridSeachbank.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSeachbank_CellContentClick);
            this.gridSeachbank.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSeachbank_CellEndEdit);
            this.gridSeachbank.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridSeachbank_CellValidating);
            this.gridSeachbank.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSeachbank_CellValueChanged);
            this.gridSeachbank.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridSeachbank_CurrentCellDirtyStateChanged);
            this.gridSeachbank.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridSeachbank_EditingControlShowing);
            // 
            // chkHoldOnBusy
            // 
            this.chkHoldOnBusy.Location = new System.Drawing.Point(6, 262);
            this.chkHoldOnBusy.Size = new System.Drawing.Size(110, 20);
            this.chkHoldOnBusy.Text = "Hold on busy";
            this.chkHoldOnBusy.UseVisualStyleBackColor = true;
            this.chkHoldOnBusy.Name = "chkHoldOnBusy";
            this.chkHoldOnBusy.TabIndex = 100;
            this.chkHoldOnBusy.CheckedChanged += new System.EventHandler(this.chkHoldOnBusy_CheckedChanged);
            this.chkHoldOnBusy.CheckStateChanged += new System.EventHandler(this.chkHoldOnBusy_CheckStateChanged);
            // 
            // labHoldForSearch
            // 
            this.labHoldForSearch.Location = new System.Drawing.Point(120, 265);
            this.labHoldForSearch.Size = new System.Drawing.Size(60, 16);
            this.labHoldForSearch.Text = "Hold (s)";
            this.labHoldForSearch.Name = "labHoldForSearch";
            this.labHoldForSearch.TabIndex = 101;
            // 
            // txtHoldForSearch
            // 
            this.txtHoldForSearch.Location = new System.Drawing.Point(180, 262);
            this.txtHoldForSearch.Mask = "00";
            this.txtHoldForSearch.Size = new System.Drawing.Size(30, 20);
            this.txtHoldForSearch.Name = "txtHoldForSearch";
            this.txtHoldForSearch.TabIndex = 102;
            this.txtHoldForSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHoldForSearch_KeyDown);
            this.txtHoldForSearch.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.txtHoldForSearch_MaskInputRejected);
            this.txtHoldForSearch.TextChanged += new System.EventHandler(this.txtHoldForSearch_TextChanged);
            // 
            // labHangForSearch
            // 
            this.labHangForSearch.Location = new System.Drawing.Point(220, 265);
            this.labHangForSearch.Size = new System.Drawing.Size(60, 16);
            this.labHangForSearch.Text = "Hang (s)";
            this.labHangForSearch.Name = "labHangForSearch";
            this.labHangForSearch.TabIndex = 103;
            // 
            // textHangForSearch
            // 
            this.textHangForSearch.Location = new System.Drawing.Point(280, 262);
            this.textHangForSearch.Mask = "00";
            this.textHangForSearch.Size = new System.Drawing.Size(30, 20);
            this.textHangForSearch.Name = "textHangForSearch";
            this.textHangForSearch.TabIndex = 104;
            this.textHangForSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textHangForSearch_KeyDown);
            this.textHangForSearch.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.textHangForSearch_MaskInputRejected);
            this.textHangForSearch.TextChanged += new System.EventHandler(this.textHangForSearch_TextChanged);
            // 
            // labBankPass
            // 
            this.labBankPass.Location = new System.Drawing.Point(6, 292);
            this.labBankPass.Size = new System.Drawing.Size(100, 16);
            this.labBankPass.Text = "Pass frequencies";
            this.labBankPass.Name = "labBankPass";
            this.labBankPass.TabIndex = 105;
            // 
            // cmbBankPass
            // 
            this.cmbBankPass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBankPass.FormattingEnabled = true;
            this.cmbBankPass.Location = new System.Drawing.Point(110, 289);
            this.cmbBankPass.Size = new System.Drawing.Size(350, 21);
            this.cmbBankPass.Name = "cmbBankPass";
            this.cmbBankPass.TabIndex = 106;
            this.cmbBankPass.SelectedIndexChanged += new System.EventHandler(this.cmbBankPass_SelectedIndexChanged);
            // 
            // gridPassFreqs
            // 
            this.gridPassFreqs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPassFreq});
            this.gridPassFreqs.AllowUserToAddRows = false;
            this.gridPassFreqs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPassFreqs.Location = new System.Drawing.Point(6, 314);
            this.gridPassFreqs.ReadOnly = true;
            this.gridPassFreqs.RowHeadersWidth = 40;
            this.gridPassFreqs.Size = new System.Drawing.Size(220, 58);
            this.gridPassFreqs.Name = "gridPassFreqs";
            this.gridPassFreqs.TabIndex = 107;
            // 
            // tabLinksPage
            // 
            this.tabLinksPage.Controls.Add(this.tabLinks);
            this.tabLinksPage.Location = new System.Drawing.Point(4, 22);
            this.tabLinksPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabLinksPage.Size = new System.Drawing.Size(466, 378);
            this.tabLinksPage.Text = "Bank Links";
            this.tabLinksPage.UseVisualStyleBackColor = true;
            this.tabLinksPage.Name = "tabLinksPage";
            // 
            // tabLinks
            // 
            this.tabLinks.Controls.Add(this.tabSearchLinks);
            this.tabLinks.Controls.Add(this.tabScanLinks);
            this.tabLinks.Location = new System.Drawing.Point(6, 6);
            this.tabLinks.SelectedIndex = 0;
            this.tabLinks.Size = new System.Drawing.Size(454, 366);
            this.tabLinks.Name = "tabLinks";
            this.tabLinks.TabIndex = 108;
            this.tabLinks.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabScanning_Selected);
            // 
            // tabSearchLinks
            // 
            this.tabSearchLinks.Controls.Add(this.cmbSearchBankLinks);
            this.tabSearchLinks.Controls.Add(this.chkHoldBusySearch);
            this.tabSearchLinks.Controls.Add(this.labtxtHoldForLinkSearch);
            this.tabSearchLinks.Controls.Add(this.txtHoldForLinkSearch);
            this.tabSearchLinks.Controls.Add(this.labtxtHangForLinkSearch);
            this.tabSearchLinks.Controls.Add(this.txtHangForLinkSearch);
            this.tabSearchLinks.Controls.Add(this.listBanks);
            this.tabSearchLinks.Location = new System.Drawing.Point(4, 44);
            this.tabSearchLinks.Padding = new System.Windows.Forms.Padding(3);
            this.tabSearchLinks.Size = new System.Drawing.Size(446, 318);
            this.tabSearchLinks.Text = "Search Groups";
            this.tabSearchLinks.UseVisualStyleBackColor = true;
            this.tabSearchLinks.Name = "tabSearchLinks";
            // 
            // cmbSearchBankLinks
            // 
            this.cmbSearchBankLinks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchBankLinks.FormattingEnabled = true;
            this.cmbSearchBankLinks.Location = new System.Drawing.Point(6, 6);
            this.cmbSearchBankLinks.Size = new System.Drawing.Size(200, 21);
            this.cmbSearchBankLinks.Name = "cmbSearchBankLinks";
            this.cmbSearchBankLinks.TabIndex = 109;
            this.cmbSearchBankLinks.SelectedIndexChanged += new System.EventHandler(this.cmbSearchBankLinks_SelectedIndexChanged);
            // 
            // chkHoldBusySearch
            // 
            this.chkHoldBusySearch.Location = new System.Drawing.Point(214, 7);
            this.chkHoldBusySearch.Size = new System.Drawing.Size(100, 20);
            this.chkHoldBusySearch.Text = "Hold on busy";
            this.chkHoldBusySearch.UseVisualStyleBackColor = true;
            this.chkHoldBusySearch.Name = "chkHoldBusySearch";
            this.chkHoldBusySearch.TabIndex = 110;
            // 
            // labtxtHoldForLinkSearch
            // 
            this.labtxtHoldForLinkSearch.Location = new System.Drawing.Point(6, 36);
            this.labtxtHoldForLinkSearch.Size = new System.Drawing.Size(50, 16);
            this.labtxtHoldForLinkSearch.Text = "Hold (s)";
            this.labtxtHoldForLinkSearch.Name = "labtxtHoldForLinkSearch";
            this.labtxtHoldForLinkSearch.TabIndex = 111;
            // 
            // txtHoldForLinkSearch
            // 
            this.txtHoldForLinkSearch.Location = new System.Drawing.Point(58, 33);
            this.txtHoldForLinkSearch.Size = new System.Drawing.Size(40, 20);
            this.txtHoldForLinkSearch.Text = "05";
            this.txtHoldForLinkSearch.Name = "txtHoldForLinkSearch";
            this.txtHoldForLinkSearch.TabIndex = 112;
            // 
            // labtxtHangForLinkSearch
            // 
            this.labtxtHangForLinkSearch.Location = new System.Drawing.Point(110, 36);
            this.labtxtHangForLinkSearch.Size = new System.Drawing.Size(50, 16);
            this.labtxtHangForLinkSearch.Text = "Hang (s)";
            this.labtxtHangForLinkSearch.Name = "labtxtHangForLinkSearch";
            this.labtxtHangForLinkSearch.TabIndex = 113;
            // 
            // txtHangForLinkSearch
            // 
            this.txtHangForLinkSearch.Location = new System.Drawing.Point(162, 33);
            this.txtHangForLinkSearch.Size = new System.Drawing.Size(40, 20);
            this.txtHangForLinkSearch.Text = "2";
            this.txtHangForLinkSearch.Name = "txtHangForLinkSearch";
            this.txtHangForLinkSearch.TabIndex = 114;
            // 
            // listBanks
            // 
            this.listBanks.CheckBoxes = true;
            this.listBanks.HideSelection = false;
            this.listBanks.Location = new System.Drawing.Point(6, 60);
            this.listBanks.Size = new System.Drawing.Size(432, 252);
            this.listBanks.UseCompatibleStateImageBehavior = false;
            this.listBanks.View = System.Windows.Forms.View.List;
            this.listBanks.Name = "listBanks";
            this.listBanks.TabIndex = 115;
            this.listBanks.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listBanks_ItemChecked);
            // 
            // tabScanLinks
            // 
            this.tabScanLinks.Controls.Add(this.cmbScanBankLinks);
            this.tabScanLinks.Controls.Add(this.chkHoldBusyScan);
            this.tabScanLinks.Controls.Add(this.labtxtHoldForLinkScan);
            this.tabScanLinks.Controls.Add(this.txtHoldForLinkScan);
            this.tabScanLinks.Controls.Add(this.labtxtHangForLinkScan);
            this.tabScanLinks.Controls.Add(this.txtHangForLinkScan);
            this.tabScanLinks.Controls.Add(this.listbanksscan);
            this.tabScanLinks.Location = new System.Drawing.Point(4, 44);
            this.tabScanLinks.Padding = new System.Windows.Forms.Padding(3);
            this.tabScanLinks.Size = new System.Drawing.Size(446, 318);
            this.tabScanLinks.Text = "Scan Groups";
            this.tabScanLinks.UseVisualStyleBackColor = true;
            this.tabScanLinks.Name = "tabScanLinks";
            // 
            // cmbScanBankLinks
            // 
            this.cmbScanBankLinks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScanBankLinks.FormattingEnabled = true;
            this.cmbScanBankLinks.Location = new System.Drawing.Point(6, 6);
            this.cmbScanBankLinks.Size = new System.Drawing.Size(200, 21);
            this.cmbScanBankLinks.Name = "cmbScanBankLinks";
            this.cmbScanBankLinks.TabIndex = 116;
            this.cmbScanBankLinks.SelectedIndexChanged += new System.EventHandler(this.cmbScanBankLinks_SelectedIndexChanged);
            // 
            // chkHoldBusyScan
            // 
            this.chkHoldBusyScan.Location = new System.Drawing.Point(214, 7);
            this.chkHoldBusyScan.Size = new System.Drawing.Size(100, 20);
            this.chkHoldBusyScan.Text = "Hold on busy";
            this.chkHoldBusyScan.UseVisualStyleBackColor = true;
            this.chkHoldBusyScan.Name = "chkHoldBusyScan";
            this.chkHoldBusyScan.TabIndex = 117;
            // 
            // labtxtHoldForLinkScan
            // 
            this.labtxtHoldForLinkScan.Location = new System.Drawing.Point(6, 36);
            this.labtxtHoldForLinkScan.Size = new System.Drawing.Size(50, 16);
            this.labtxtHoldForLinkScan.Text = "Hold (s)";
            this.labtxtHoldForLinkScan.Name = "labtxtHoldForLinkScan";
            this.labtxtHoldForLinkScan.TabIndex = 118;
            // 
            // txtHoldForLinkScan
            // 
            this.txtHoldForLinkScan.Location = new System.Drawing.Point(58, 33);
            this.txtHoldForLinkScan.Size = new System.Drawing.Size(40, 20);
            this.txtHoldForLinkScan.Text = "05";
            this.txtHoldForLinkScan.Name = "txtHoldForLinkScan";
            this.txtHoldForLinkScan.TabIndex = 119;
            // 
            // labtxtHangForLinkScan
            // 
            this.labtxtHangForLinkScan.Location = new System.Drawing.Point(110, 36);
            this.labtxtHangForLinkScan.Size = new System.Drawing.Size(50, 16);
            this.labtxtHangForLinkScan.Text = "Hang (s)";
            this.labtxtHangForLinkScan.Name = "labtxtHangForLinkScan";
            this.labtxtHangForLinkScan.TabIndex = 120;
            // 
            // txtHangForLinkScan
            // 
            this.txtHangForLinkScan.Location = new System.Drawing.Point(162, 33);
            this.txtHangForLinkScan.Size = new System.Drawing.Size(40, 20);
            this.txtHangForLinkScan.Text = "2";
            this.txtHangForLinkScan.Name = "txtHangForLinkScan";
            this.txtHangForLinkScan.TabIndex = 121;
            // 
            // listbanksscan
            // 
            this.listbanksscan.CheckBoxes = true;
            this.listbanksscan.HideSelection = false;
            this.listbanksscan.Location = new System.Drawing.Point(6, 60);
            this.listbanksscan.Size = new System.Drawing.Size(432, 252);
            this.listbanksscan.UseCompatibleStateImageBehavior = false;
            this.listbanksscan.View = System.Windows.Forms.View.List;
            this.listbanksscan.Name = "listbanksscan";
            this.listbanksscan.TabIndex = 122;
            this.listbanksscan.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.Listbanksscan_ItemChecked);
            // 
            // colName
            // 
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 90;
            // 
            // colStart
            // 
            this.colStart.HeaderText = "Start";
            this.colStart.Name = "colStart";
            this.colStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStart.Width = 75;
            // 
            // colEnd
            // 
            this.colEnd.HeaderText = "End";
            this.colEnd.Name = "colEnd";
            this.colEnd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEnd.Width = 75;
            // 
            // colStep
            // 
            this.colStep.HeaderText = "Step";
            this.colStep.Items.AddRange(new object[] {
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
            this.colStep.Name = "colStep";
            this.colStep.Width = 65;
            // 
            // colMode
            // 
            this.colMode.HeaderText = "Mode";
            this.colMode.Items.AddRange(new object[] {
            "Auto",
            "D-Star",
            "Yaesu",
            "Alinco",
            "NXDN",
            "P-25",
            "dPMR",
            "DMR",
            "Tetra-TC",
            "Tetra-DM",
            "FM",
            "AM",
            "SAH",
            "SAL",
            "USB",
            "LSB",
            "CW"});
            this.colMode.Name = "colMode";
            this.colMode.Width = 70;
            // 
            // colSearch
            // 
            this.colSearch.HeaderText = "Search";
            this.colSearch.Text = "Search";
            this.colSearch.UseColumnTextForButtonValue = true;
            this.colSearch.Name = "colSearch";
            this.colSearch.Width = 55;
            // 
            // colPassFreq
            // 
            this.colPassFreq.HeaderText = "Freq";
            this.colPassFreq.Name = "colPassFreq";
            this.colPassFreq.Width = 100;
            // 
            // processList
            // 
            this.processList.Enabled = true;
            this.processList.Interval = 10;
            this.processList.Tick += new System.EventHandler(this.processList_Tick);
            // 
            // whilebusy
            // 
            this.whilebusy.Interval = 1000;
            this.whilebusy.Tick += new System.EventHandler(this.whilebusy_Tick);
            // 
            // timerClock
            // 
            this.timerClock.Interval = 60000;
            this.timerClock.Tick += new System.EventHandler(this.timerClock_Tick);
            // 
            // COMport
            // 
            this.COMport.BaudRate = 115200;
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(914, 517);
            this.Controls.Add(this.tabMems);
            this.Controls.Add(this.dummyCombo);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.progbarLoadingMem);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.butViewlog);
            this.Controls.Add(this.butRecording);
            this.Controls.Add(this.butFreqInfo);
            this.Controls.Add(this.butScope);
            this.Controls.Add(this.butMemMan);
            this.Controls.Add(this.PowerButtons);
            this.Controls.Add(this.butSqlHard);
            this.Controls.Add(this.butLevelSql);
            this.Controls.Add(this.butNoiseSql);
            this.Controls.Add(this.butAutoSQL);
            this.Controls.Add(this.labSqlLevel);
            this.Controls.Add(this.sqltrack);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.labVolLevel);
            this.Controls.Add(this.voltrack);
            this.Controls.Add(this.voltext);
            this.Controls.Add(this.labCursortuning);
            this.Controls.Add(this.trackMouseSpeed);
            this.Controls.Add(this.MouseImage);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.butDown);
            this.Controls.Add(this.selectvfoz);
            this.Controls.Add(this.selectvfob);
            this.Controls.Add(this.selectvfoa);
            this.Controls.Add(this.grpIFCW);
            this.Controls.Add(this.grpIFSAL);
            this.Controls.Add(this.grpIFSSB);
            this.Controls.Add(this.grpIFAM);
            this.Controls.Add(this.grpIFFM);
            this.Controls.Add(this.butTetradc);
            this.Controls.Add(this.butTetratc);
            this.Controls.Add(this.butDMR);
            this.Controls.Add(this.butDpmr);
            this.Controls.Add(this.butP25);
            this.Controls.Add(this.butNxdn);
            this.Controls.Add(this.butAlinco);
            this.Controls.Add(this.butYAESU);
            this.Controls.Add(this.butDstar);
            this.Controls.Add(this.butAuto);
            this.Controls.Add(this.butCW);
            this.Controls.Add(this.butLSB);
            this.Controls.Add(this.butUSB);
            this.Controls.Add(this.butSAL);
            this.Controls.Add(this.butSAH);
            this.Controls.Add(this.butAM);
            this.Controls.Add(this.butWFM);
            this.Controls.Add(this.butFM);
            this.Controls.Add(this.labRxdata);
            this.Controls.Add(this.labScanBankLinks);
            this.Controls.Add(this.labSearchBankLinks);
            this.Controls.Add(this.labDCS);
            this.Controls.Add(this.labCTCSS);
            this.Controls.Add(this.labMatchMem);
            this.Controls.Add(this.labRXCC);
            this.Controls.Add(this.labDIGITAL);
            this.Controls.Add(this.busytext);
            this.Controls.Add(this.sigstrength);
            this.Controls.Add(this.labSig);
            this.Controls.Add(this.cmbNewStep);
            this.Controls.Add(this.comboStep);
            this.Controls.Add(this.labMode);
            this.Controls.Add(this.labCurmode);
            this.Controls.Add(this.txtNewfreq);
            this.Controls.Add(this.freqDisplay);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "AOR DV1/DV10 Controller";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.Move += new System.EventHandler(this.Form1_Move);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Form1_PreviewKeyDown);
            this.tabScanLinks.ResumeLayout(false);
            this.tabScanLinks.PerformLayout();
            this.tabSearchLinks.ResumeLayout(false);
            this.tabSearchLinks.PerformLayout();
            this.tabLinks.ResumeLayout(false);
            this.tabLinksPage.ResumeLayout(false);
            this.tabLinksPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPassFreqs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSeachbank)).EndInit();
            this.ProgSearch.ResumeLayout(false);
            this.ProgSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMemories)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabMems.ResumeLayout(false);
            this.PowerButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sqltrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.voltrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackMouseSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MouseImage)).EndInit();
            this.grpIFCW.ResumeLayout(false);
            this.grpIFSAL.ResumeLayout(false);
            this.grpIFSSB.ResumeLayout(false);
            this.grpIFAM.ResumeLayout(false);
            this.grpIFFM.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chkDebugOnMenu;
        private System.Windows.Forms.ToolStripMenuItem chkStopTimerMenu;
        private System.Windows.Forms.ToolStripMenuItem networkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chkShowCSMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuStartServer;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsClock;
        private System.Windows.Forms.ToolStripStatusLabel toolLoadingLabel;
        private System.Windows.Forms.ToolStripDropDownButton butTSCTCSS;
        private System.Windows.Forms.ToolStripMenuItem toolCTCSSMenu;
        private System.Windows.Forms.ToolStripMenuItem toolCTCSSOFF;
        private System.Windows.Forms.ToolStripMenuItem toolCTCSSSEARCH;
        private System.Windows.Forms.ToolStripMenuItem toolCTCSSSELECT;
        private System.Windows.Forms.ToolStripComboBox toolCTCSSLIST;
        private System.Windows.Forms.ToolStripMenuItem toolDCSMenu;
        private System.Windows.Forms.ToolStripMenuItem toolDCSOFF;
        private System.Windows.Forms.ToolStripMenuItem toolDCSSEARCH;
        private System.Windows.Forms.ToolStripMenuItem toolDCSSELECT;
        private System.Windows.Forms.ToolStripComboBox toolDCSList;
        private System.Windows.Forms.Label freqDisplay;
        private System.Windows.Forms.TextBox txtNewfreq;
        private System.Windows.Forms.Label labCurmode;
        private System.Windows.Forms.Label labMode;
        private System.Windows.Forms.ComboBox comboStep;
        private System.Windows.Forms.ComboBox cmbNewStep;
        private System.Windows.Forms.Label labSig;
        private System.Windows.Forms.ProgressBar sigstrength;
        private System.Windows.Forms.Label busytext;
        private System.Windows.Forms.Label labDIGITAL;
        private System.Windows.Forms.Label labRXCC;
        private System.Windows.Forms.Label labMatchMem;
        private System.Windows.Forms.Label labCTCSS;
        private System.Windows.Forms.Label labDCS;
        private System.Windows.Forms.Label labSearchBankLinks;
        private System.Windows.Forms.Label labScanBankLinks;
        private System.Windows.Forms.Label labRxdata;
        private System.Windows.Forms.Button butFM;
        private System.Windows.Forms.Button butWFM;
        private System.Windows.Forms.Button butAM;
        private System.Windows.Forms.Button butSAH;
        private System.Windows.Forms.Button butSAL;
        private System.Windows.Forms.Button butUSB;
        private System.Windows.Forms.Button butLSB;
        private System.Windows.Forms.Button butCW;
        private System.Windows.Forms.Button butAuto;
        private System.Windows.Forms.Button butDstar;
        private System.Windows.Forms.Button butYAESU;
        private System.Windows.Forms.Button butAlinco;
        private System.Windows.Forms.Button butNxdn;
        private System.Windows.Forms.Button butP25;
        private System.Windows.Forms.Button butDpmr;
        private System.Windows.Forms.Button butDMR;
        private System.Windows.Forms.Button butTetratc;
        private System.Windows.Forms.Button butTetradc;
        private System.Windows.Forms.GroupBox grpIFFM;
        private System.Windows.Forms.Button but200k;
        private System.Windows.Forms.Button but100k;
        private System.Windows.Forms.Button but30k;
        private System.Windows.Forms.Button but15k;
        private System.Windows.Forms.Button but6k;
        private System.Windows.Forms.GroupBox grpIFAM;
        private System.Windows.Forms.Button but15kam;
        private System.Windows.Forms.Button but8k;
        private System.Windows.Forms.Button but5k5;
        private System.Windows.Forms.Button but3k8;
        private System.Windows.Forms.GroupBox grpIFSSB;
        private System.Windows.Forms.Button butIF2k6SSB;
        private System.Windows.Forms.Button butIF1k8SSB;
        private System.Windows.Forms.GroupBox grpIFSAL;
        private System.Windows.Forms.Button butIF5k5SAM;
        private System.Windows.Forms.Button butIF3k8SAM;
        private System.Windows.Forms.GroupBox grpIFCW;
        private System.Windows.Forms.Button butIF500Hz;
        private System.Windows.Forms.Button butIF200Hz;
        private System.Windows.Forms.Button selectvfoa;
        private System.Windows.Forms.Button selectvfob;
        private System.Windows.Forms.Button selectvfoz;
        private System.Windows.Forms.Button butDown;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.PictureBox MouseImage;
        private System.Windows.Forms.TrackBar trackMouseSpeed;
        private System.Windows.Forms.Label labCursortuning;
        private System.Windows.Forms.Label voltext;
        private System.Windows.Forms.TrackBar voltrack;
        private System.Windows.Forms.Label labVolLevel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TrackBar sqltrack;
        private System.Windows.Forms.Label labSqlLevel;
        private System.Windows.Forms.Button butAutoSQL;
        private System.Windows.Forms.Button butNoiseSql;
        private System.Windows.Forms.Button butLevelSql;
        private System.Windows.Forms.Button butSqlHard;
        private System.Windows.Forms.GroupBox PowerButtons;
        private System.Windows.Forms.Button turnon;
        private System.Windows.Forms.Button turnoff;
        private System.Windows.Forms.Button butMemMan;
        private System.Windows.Forms.Button butScope;
        private System.Windows.Forms.Button butFreqInfo;
        private System.Windows.Forms.Button butRecording;
        private System.Windows.Forms.Button butViewlog;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ProgressBar progbarLoadingMem;
        private System.Windows.Forms.Label labMessage;
        private System.Windows.Forms.ComboBox dummyCombo;
        private System.Windows.Forms.TabControl tabMems;
        private System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.ComboBox comboMemBank;
        private System.Windows.Forms.TextBox txtBankName;
        private System.Windows.Forms.Button butScanBank;
        private System.Windows.Forms.DataGridView gridMemories;
        private System.Windows.Forms.CheckBox chkHoldBusyMem;
        private System.Windows.Forms.Label labScanHold;
        private System.Windows.Forms.MaskedTextBox txtScanHold;
        private System.Windows.Forms.Label labScanHang;
        private System.Windows.Forms.MaskedTextBox txtScanHang;
        private System.Windows.Forms.TabPage ProgSearch;
        private System.Windows.Forms.DataGridView gridSeachbank;
        private System.Windows.Forms.CheckBox chkHoldOnBusy;
        private System.Windows.Forms.Label labHoldForSearch;
        private System.Windows.Forms.MaskedTextBox txtHoldForSearch;
        private System.Windows.Forms.Label labHangForSearch;
        private System.Windows.Forms.MaskedTextBox textHangForSearch;
        private System.Windows.Forms.Label labBankPass;
        private System.Windows.Forms.ComboBox cmbBankPass;
        private System.Windows.Forms.DataGridView gridPassFreqs;
        private System.Windows.Forms.TabPage tabLinksPage;
        private System.Windows.Forms.TabControl tabLinks;
        private System.Windows.Forms.TabPage tabSearchLinks;
        private System.Windows.Forms.ComboBox cmbSearchBankLinks;
        private System.Windows.Forms.CheckBox chkHoldBusySearch;
        private System.Windows.Forms.Label labtxtHoldForLinkSearch;
        private System.Windows.Forms.TextBox txtHoldForLinkSearch;
        private System.Windows.Forms.Label labtxtHangForLinkSearch;
        private System.Windows.Forms.TextBox txtHangForLinkSearch;
        private System.Windows.Forms.ListView listBanks;
        private System.Windows.Forms.TabPage tabScanLinks;
        private System.Windows.Forms.ComboBox cmbScanBankLinks;
        private System.Windows.Forms.CheckBox chkHoldBusyScan;
        private System.Windows.Forms.Label labtxtHoldForLinkScan;
        private System.Windows.Forms.TextBox txtHoldForLinkScan;
        private System.Windows.Forms.Label labtxtHangForLinkScan;
        private System.Windows.Forms.TextBox txtHangForLinkScan;
        private System.Windows.Forms.ListView listbanksscan;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEnd;
        private System.Windows.Forms.DataGridViewComboBoxColumn colStep;
        private System.Windows.Forms.DataGridViewComboBoxColumn colMode;
        private System.Windows.Forms.DataGridViewButtonColumn colSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPassFreq;
        private System.Windows.Forms.Timer processList;
        private System.Windows.Forms.Timer whilebusy;
        private System.Windows.Forms.Timer timerClock;
        private System.IO.Ports.SerialPort COMport;
    }
}
