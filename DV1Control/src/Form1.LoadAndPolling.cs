/*
 * Sets up the main window and runs the command traffic between the program and the receiver.
 * Form1_Load builds the grids, combos and bindings, starts a dedicated thread that drains the
 * shared sendCommands queue one entry at a time, and then stays in start-up dialogs until
 * booScannerOn is set. The queue is written to the serial port in modes "D" and "S", or to the
 * network client in mode "C". com_DataReceived cuts incoming serial text into CRLF-terminated
 * lines. whilebusy_Tick keeps appending poll commands: first the 40 memory banks one per tick,
 * then a status batch on every tick. The sender thread and the timer share the hold flags booInReg
 * and booWaiting20Ret with their start times, so a command marked as a hold stops all further
 * sends until its timeout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Management;
using System.Windows.Forms.DataVisualization.Charting;
using SharedF;
using System.Security.Policy;
using System.Reflection;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace DV1_Control
{
    public partial class Form1 : Form
    {
        private void Form1_Load(object sender, EventArgs e)
        {
            // Fixed mode makes both tabs the same size: each gets half the control width less 10,
            // by integer division, so a 410-pixel control gives two tabs of 200 by 40.
            tabLinks.SizeMode = TabSizeMode.Fixed;
            tabLinks.ItemSize = new Size((tabLinks.Width - 10) / 2, 40);

            // Both group combos get 20 entries, "Search Group 0" to "Search Group 19", so an
            // item's index equals its group number.
            for (short intBank = 0; intBank < 20; intBank++)
            {
                cmbSearchBankLinks.Items.Add("Search Group " + intBank);
            }
            for (short intBank = 0; intBank < 20; intBank++)
            {
                cmbScanBankLinks.Items.Add("Search Group " + intBank);
            }


            // The sender loop never ends by itself. Each pass either clears an expired hold, sends
            // the head of sendCommands, or drops a null head.
            SendSerial = new Thread(() =>
            {
                while (true)
                {
                    // With booMono set, serial input is polled from this thread instead of
                    // arriving through the port event. The null event-args value is fine because
                    // com_DataReceived only uses the sender.
                    if (booMono && COMport != null && COMport.IsOpen && COMport.BytesToRead > 0) com_DataReceived(COMport, null);
                    // For this one model string, every pass is slowed by 20 ms on top of the
                    // per-command wait.
                    if (strModel == "AR-DV10")
                    {
                        Thread.Sleep(20);
                    }
                    // After booNeedExit is set, the form closes only once the queue is empty and
                    // no *REG* hold is active. Close is retried at most every 3 seconds and is
                    // invoked on the UI thread, because a form may only be closed from the thread
                    // that owns it.
                    if (booNeedExit)
                    {
                        if (sendCommands.Count == 0 && !booInReg)
                        {
                            // TimeOfDay restarts at midnight, so the gap is taken as a size and
                            // a close attempt across midnight is not held back for a day.
                            if (Math.Abs(DateTime.Now.TimeOfDay.TotalMilliseconds - dtLastTryClose) > 3000)
                            {
                                dtLastTryClose = DateTime.Now.TimeOfDay.TotalMilliseconds;
                                this.Invoke((MethodInvoker)delegate
                                {
                                    this.Close();
                                });
                            }
                        }
                    }
                    // While a *REG* command is in flight nothing else is sent. The hold ends by
                    // itself after 6 seconds, so a lost reply cannot stall the queue for good;
                    // the gap is taken as a size, so a hold begun before midnight still ends.
                    if (booInReg)
                    {
                        if (Math.Abs(DateTime.Now.TimeOfDay.TotalSeconds - dtRegStart) > 6)
                        {
                            booInReg = false;
                        }
                    }
                    else if (booWaiting20Ret)
                    {
                        // The wait2030 hold works like the *REG* hold but in milliseconds. After
                        // 9000 ms it clears itself and writes the elapsed time to the console.
                        if (Math.Abs(DateTime.Now.TimeOfDay.TotalMilliseconds - dt20Start) > 9000)
                        {
                            booWaiting20Ret = false;
                            Console.WriteLine("20 Timeout: " + (DateTime.Now.TimeOfDay.TotalMilliseconds - dt20Start).ToString());
                        }
                    }
                    else
                    {
                        // Only a non-null head is sent; a null head is dropped in the else branch
                        // below.
                        if (sendCommands.Count > 0 && sendCommands[0] != null)
                        {
                            if (booDebugOn)
                            {
                                this.Invoke((MethodInvoker)delegate
                                {
                                    // The queue length goes to the debug window through Invoke,
                                    // because this code runs on the sender thread.
                                    frmDebugWindow1.labQueueSend.Text = "TX:" + sendCommands.Count.ToString();
                                });
                            }
                            string strComd = null;
                            bool boow20 = false;
                            int intWait = 0;
                            // The reads of the head entry and its later RemoveAt are locked; the
                            // send runs outside the lock, so code that adds to the queue must
                            // only append and never insert at index 0.
                            lock (sendCommands)
                            {
                                strComd = sendCommands[0].command;
                                boow20 = sendCommands[0].wait2030;
                                intWait = sendCommands[0].waitafter;
                            }
                            // A waitafter of 0 means the default pause of 20 ms after the write.
                            if (intWait == 0)
                            {
                                intWait = 20;
                            }
                            try
                            {
                                // Only modes "D" and "S" write to the serial port; mode "C" is
                                // handled after this try block.
                                if (strXferMode == "D" || strXferMode == "S")
                                {
                                    if (COMport != null)
                                    {
                                        if (COMport.IsOpen)
                                        {
                                            // A "*REG*" prefix is stripped and starts a hold. For
                                            // example "*REG*MM3\r" is sent as "MM3\r", and nothing
                                            // else leaves the queue until booInReg is cleared or 6
                                            // seconds pass.
                                            if (strComd.Length > 4 && strComd.Substring(0, 5) == "*REG*")
                                            {
                                                strComd = strComd.Substring(5, strComd.Length - 5);
                                                booInReg = true;
                                                dtRegStart = DateTime.Now.TimeOfDay.TotalSeconds;
                                            }
                                            // A "**" prefix carries four digits of delay in
                                            // milliseconds. "**0500XY\r" waits 500 ms and then
                                            // sends "XY\r". Non-digits make Convert throw; the
                                            // catch below logs it, no write happens, and the entry
                                            // is still removed afterwards. The *REG* check comes
                                            // first, so both prefixes can be combined in that
                                            // order.
                                            if (strComd.Length > 5 && strComd.Substring(0, 2) == "**")
                                            {
                                                int intWaitt = Convert.ToInt32(strComd.Substring(2, 4));
                                                strComd = strComd.Substring(6, strComd.Length - 6);
                                                Thread.Sleep(intWaitt);
                                            }
                                            // A command flagged wait2030 sets booWaiting20Ret just
                                            // before it is written. From then on the loop sends
                                            // nothing until the flag clears or 9 seconds pass.
                                            if (boow20)
                                            {
                                                booWaiting20Ret = true;
                                                dt20Start = DateTime.Now.TimeOfDay.TotalMilliseconds;
                                            }
                                            if (booDebugLog)
                                            {
                                                // The log shows the queued text without its last
                                                // character, which for the commands built here is
                                                // the trailing '\r', together with the current
                                                // wait-flag state.
                                                SharedFuncs.AddToLog("TX:" + sendCommands[0].command.Substring(0, sendCommands[0].command.Length - 1) + " - " + booWaiting20Ret.ToString());
                                            }
                                            // WriteLine adds the port's NewLine string after the
                                            // command, which already ends in '\r'.
                                            COMport.WriteLine(strComd);
                                            // Every serial write is followed by a pause, 20 ms by
                                            // default or the entry's own waitafter. Entries queued
                                            // with 200 leave at about five per second at most.
                                            Thread.Sleep(intWait);
                                        }
                                        if (booDebugOn)
                                        {
                                            this.Invoke((MethodInvoker)delegate
                                            {
                                                frmDebugWindow1.funcTxLog(sendCommands[0].command);
                                            });
                                        }
                                    }
                                    else
                                    {
                                        if (booDebugOn)
                                        {
                                            // A null port means no serial connection. The command
                                            // is only logged as not connected and is then removed
                                            // like any sent entry.
                                            frmDebugWindow1.funcTxLog(sendCommands[0].command + " (NOT CONNECTED)");
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed send is logged with a fixed tag and the loop carries
                                // on. The entry is still dequeued, so a failing command is not
                                // retried.
                                SharedFuncs.AddToLog(ex.Message + " - 0x24563060");
                            }
                            // In client mode the prefix stripping above never runs, so the command
                            // goes to the network client exactly as it was queued.
                            if (strXferMode == "C")
                            {
                                frmClientServer.funcSendonNetclient(strComd);
                                if (booDebugOn)
                                {
                                    frmDebugWindow1.funcTxLog(sendCommands[0].command);
                                }
                            }
                            try
                            {
                                // The head is removed only after it has been handled, and under
                                // the lock, so each entry is sent at most once. Appenders holding
                                // the lock cannot change index 0 in between.
                                lock (sendCommands)
                                {
                                    sendCommands.RemoveAt(0);
                                }
                            }
                            catch (Exception ex)
                            {
                                SharedFuncs.AddToLog(ex.Message + " - 0x24502340");
                                Console.WriteLine(ex.Message + " - 0x24502340");
                            }
                        }
                        else
                        {
                            // A null entry at the head would block the queue forever, so it is
                            // removed and logged.
                            lock (sendCommands)
                            {
                                if (sendCommands.Count > 0 && sendCommands[0] == null)
                                {
                                    sendCommands.RemoveAt(0);
                                    SharedFuncs.AddToLog("SCOPE: removed NULL");
                                }
                            }
                        }
                    }
                    // Nothing to send or a hold in force: yield the core instead of spinning.
                    if (sendCommands.Count == 0 || booInReg || booWaiting20Ret) Thread.Sleep(1);
                }
            });
            SendSerial.Start();

            
            // Each ldMode pairs a display name with the code stored in a memory row's "mode"
            // field. The list order is the drop-down order, which is not sorted by code.
            ArrayList lst = new ArrayList();
            lst.Add(new ldMode("AUTO", "00"));
            lst.Add(new ldMode("D-Star", "10"));
            lst.Add(new ldMode("Yaesu", "20"));
            lst.Add(new ldMode("Alinco", "30"));
            lst.Add(new ldMode("NXDN", "40"));
            lst.Add(new ldMode("P-25", "50"));
            lst.Add(new ldMode("dPMR", "60"));
            lst.Add(new ldMode("DMR", "70"));
            lst.Add(new ldMode("FM", "F0"));
            lst.Add(new ldMode("AM", "F1"));
            lst.Add(new ldMode("SAH", "F2"));
            lst.Add(new ldMode("SAL", "F3"));
            lst.Add(new ldMode("USB", "F4"));
            lst.Add(new ldMode("LSB", "F5"));
            lst.Add(new ldMode("CW", "F6"));
            lst.Add(new ldMode("Tetra-TC", "90"));
            lst.Add(new ldMode("Tetra-DM", "80"));
            // CellEnter is detached while the columns are built and the start-up work runs, and is
            // attached again at the end of this method, so setup does not fire the handler.
            gridMemories.CellEnter -= gridMemories_CellEnter;
            // With auto-generation off, only the columns added here appear, and each is matched to
            // the data by its DataPropertyName.
            gridMemories.AutoGenerateColumns = false;

            DataGridViewColumn ctlName = new DataGridViewTextBoxColumn();
            ctlName.DataPropertyName = "name"; //colDataPropertyName
            ctlName.HeaderText = "Name"; //colText
            ctlName.Name = "name"; //colName
            ctlName.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ctlName.Width = 95;
            gridMemories.Columns.Add(ctlName);

            DataGridViewColumn ctlFreq = new DataGridViewTextBoxColumn();
            ctlFreq.DataPropertyName = "freq"; //colDataPropertyName
            ctlFreq.HeaderText = "Freq"; //colText
            ctlFreq.Name = "freq"; //colName
            ctlFreq.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ctlFreq.Width = 65;
            gridMemories.Columns.Add(ctlFreq);

            var ctlMode = new DataGridViewComboBoxColumn();
            ctlMode.DataPropertyName = "mode";
            ctlMode.HeaderText = "Mode";
            ctlMode.Name = "mode";
            ctlMode.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ctlMode.Width = 75;
            // The combo cell shows ModeName and stores ModeCode. A bound "mode" value that matches
            // none of the codes makes the DataGridView raise its DataError event.
            ctlMode.DataSource = lst;
            ctlMode.DisplayMember = "ModeName";
            ctlMode.ValueMember = "ModeCode";
            ctlMode.FlatStyle = FlatStyle.Flat;
            gridMemories.Columns.Add(ctlMode);

            DataGridViewColumn ctlActive = new DataGridViewCheckBoxColumn();
            ctlActive.DataPropertyName = "pass"; //colDataPropertyName
            ctlActive.HeaderText = "Pass"; //colText
            ctlActive.Name = "pass"; //colName
            ctlActive.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ctlActive.Width = 35;
            gridMemories.Columns.Add(ctlActive);

            var ctlStep = new DataGridViewComboBoxColumn();
            ctlStep.DataPropertyName = "step";
            ctlStep.HeaderText = "Step";
            ctlStep.Name = "step";
            ctlStep.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ctlStep.Width = 65;
            // Step values are fixed, zero-padded strings. A bound "step" value must match one of
            // them exactly, for example "012.50" and not "12.5".
            ctlStep.Items.AddRange(new string[] { "000.01", "000.05", "000.10", "000.50", "001.00", "002.00", "005.00", "006.25", "007.50", "008.33", "009.00", "010.00", "012.50", "015.00", "020.00", "025.00", "030.00", "050.00", "100.00", "500.00" });
            ctlStep.FlatStyle = FlatStyle.Flat;
            gridMemories.Columns.Add(ctlStep);

            DataGridViewColumn ctlAtt = new DataGridViewTextBoxColumn();
            ctlAtt.DataPropertyName = "mem"; //colDataPropertyName
            ctlAtt.HeaderText = "Mem"; //colText
            ctlAtt.Name = "mem"; //colName
            ctlAtt.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ctlAtt.Width = 75;
            // The "mem" column stays bound but hidden, so each row's memory value travels with the
            // grid without being shown.
            ctlAtt.Visible = false;
            gridMemories.Columns.Add(ctlAtt);

            DataGridViewButtonColumn buttonColumn = new DataGridViewButtonColumn();
            buttonColumn.HeaderText = "Tune";
            buttonColumn.Text = "Tune";
            buttonColumn.Name = "Tune";
            buttonColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            buttonColumn.Width = 40;
            // The button column has no data property. UseColumnTextForButtonValue makes every cell
            // show "Tune".
            buttonColumn.UseColumnTextForButtonValue = true;
            gridMemories.Columns.Add(buttonColumn);

            // The search table gets eight columns added by name only, so they hold strings,
            // including the numeric "Fromnum", "Tonum" and "Stepnum".
            frmFreqScope.dtSearch.Clear();
            frmFreqScope.dtSearch.Columns.Add("From");
            frmFreqScope.dtSearch.Columns.Add("To");
            frmFreqScope.dtSearch.Columns.Add("Fromnum");
            frmFreqScope.dtSearch.Columns.Add("Tonum");
            frmFreqScope.dtSearch.Columns.Add("Tag");
            frmFreqScope.dtSearch.Columns.Add("Mode");
            frmFreqScope.dtSearch.Columns.Add("Step");
            frmFreqScope.dtSearch.Columns.Add("Stepnum");

            SharedFuncs.AddToLog("Started Prog");
            SoftwareVersions svs = SharedFuncs.getLatestVersion();
            if (svs != null)
            {
                // System.Version compares part by part, so 1.2.10 counts as later than 1.2.9,
                // which a plain string comparison would get wrong. The prompt appears only when
                // the published version is strictly greater.
                Version ctlNewVersion = Version.Parse(svs.Version);
                Version ctlCurrentVersion = Version.Parse(Assembly.GetExecutingAssembly().GetName().Version.ToString());

                if (ctlNewVersion.CompareTo(ctlCurrentVersion) > 0)
                {
                    if (MessageBox.Show("There is a later version of the software available.\r\n\r\nDo you want to go to the website to download it?", "Version Check", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Process.Start("https://www.downloads.example/Home/Download");
                    }
                }

            }

            cmbBankPass.Items.Clear();
            // The pass-bank combo lists the 40 banks as two-digit strings, "00" to "39".
            for (int intI = 0; intI < 40; intI++)
            {
                cmbBankPass.Items.Add(intI.ToString().Trim().PadLeft(2, '0'));
            }

            // getScalingFactor returns 1 at 100% display scaling; any other ratio triggers the
            // warning.
            if (getScalingFactor() != 1f)
            {
                MessageBox.Show("Your screen scaling is set to other than 100%, it's possible your screen display will not be correct. If so, I recommend you set the scaling to 100%");
            }

            SplashScreen ctlSplash = new SplashScreen();
            ctlSplash.dtKillDate = dtKillDate;
            ctlSplash.frm1Handle = this;
            // ShowDialog blocks until the splash closes; only after that does the form close and
            // dispose it.
            ctlSplash.ShowDialog();
            ctlSplash.Close();
            ctlSplash.Dispose();

            // The mouse speed is restored only when the stored setting is not blank.
            if (SharedF.SharedFuncs.regRead("Settings", "MouseSpeed").Trim().Length > 0)
            {
                trackMouseSpeed.Value = Convert.ToInt32(SharedF.SharedFuncs.regRead("Settings", "MouseSpeed").Trim());
            }
            // The window position is restored only when both Top and Left are stored.
            if (SharedF.SharedFuncs.regRead("Windows", "MainTop") != "" && SharedF.SharedFuncs.regRead("Windows", "MainLeft") != "")
            {
                this.Top = Convert.ToInt32(SharedF.SharedFuncs.regRead("Windows", "MainTop"));
                this.Left = Convert.ToInt32(SharedF.SharedFuncs.regRead("Windows", "MainLeft"));
            }

            labCursortuning.Visible = true;
            dummyCombo.Focus();

            // In server mode the client/server form takes over and the main window is hidden
            // before the server starts.
            if (strAutoStart == "Server")
            {
                try
                {
                    frmClientServer.Show();
                    this.Hide();
                    frmClientServer.funcStartServer();
                }
                catch (Exception ex)
                {
                    SharedFuncs.AddToLog(ex.Message + " - 0x99643060");
                }
            }

            // In client mode the network client starts and focus returns to the main window.
            if (strAutoStart == "Client")
            {
                try
                {
                    frmClientServer.Show();
                    frmClientServer.funcStartClient();
                    this.Focus();
                }
                catch (Exception ex)
                {
                    SharedFuncs.AddToLog(ex.Message + " - 0x85283060");
                }
            }

            // Everything from here to the bank table runs in all modes except server.
            if (strAutoStart != "Server")
            {
                try
                {

                    // A client first waits for the radio to connect through the network. It checks
                    // every 500 ms and pumps messages with DoEvents so the UI keeps working. A
                    // requested exit ends the process at once.
                    if (strAutoStart == "Client" && !frmClientServer.booClientRadioConnected)
                    {
                        while (!frmClientServer.booClientRadioConnected)
                        {
                            System.Threading.Thread.Sleep(500);
                            Application.DoEvents();
                            if (booNeedExit)
                            {
                                Environment.Exit(0);
                            }
                        }
                        // The start-up dialog is shown again and again until booScannerOn is set.
                        // Because this client loop finishes with that flag true, the general loop
                        // below then shows nothing.
                        while (!booScannerOn)
                        {
                            StartUp frmStart = new StartUp();
                            frmStart.frm1Handle = this;
                            frmStart.frmCSHandle = frmClientServer;

                            frmStart.ShowDialog();
                            if (booNeedExit)
                            {
                                Environment.Exit(0);
                            }
                            System.Threading.Thread.Sleep(500);
                            Application.DoEvents();
                        }
                    }

                    // In direct mode the same start-up dialog loop runs until the scanner is on or
                    // an exit is requested.
                    while (!booScannerOn)
                    {
                        StartUp frmStart = new StartUp();
                        frmStart.frm1Handle = this;
                        frmStart.frmCSHandle = frmClientServer;

                        frmStart.ShowDialog();
                        if (booNeedExit)
                        {
                            Environment.Exit(0);
                        }
                        System.Threading.Thread.Sleep(500);
                        Application.DoEvents();
                    }
                }
                catch (Exception ex)
                {
                    SharedFuncs.AddToLog(ex.Message + " - 0x23154360");
                }

                try
                {
                    // The bank table gets one row per bank, 0 to 39. Each row is marked empty and
                    // labelled with its padded number, so bank 7 shows as "07: " until a name is
                    // filled in. The combo stores the bank number and displays the label.
                    for (int intI = 0; intI < 40; intI++)
                    {
                        DataRow drowR = dtaMembanks.NewRow();
                        drowR["bank"] = intI;
                        drowR["memempty"] = true;
                        drowR["bankname"] = "";
                        drowR["banknamecombo"] = intI.ToString().PadLeft(2, '0') + ": ";
                        dtaMembanks.Rows.Add(drowR);
                    }
                    comboMemBank.DataSource = dtaMembanks;
                    comboMemBank.ValueMember = "bank";
                    comboMemBank.DisplayMember = "banknamecombo";
                }
                catch (Exception ex)
                {
                    SharedFuncs.AddToLog(ex.Message + " - 0x23154360");
                }
            }

            turnoff.BackColor = Color.Empty;
            turnoff.UseVisualStyleBackColor = true;
            // The power buttons start in the "on" state: turnon is highlighted and turnoff shows
            // normal styling.
            turnon.BackColor = Color.Yellow;
            // The same 18-command setup batch is queued twice, 100 ms apart. The sender thread
            // sends both copies in order.
            funcSetupRxEnv();
            Thread.Sleep(100);
            funcSetupRxEnv();
            Thread.Sleep(100);
            // The poll and clock timers start only after the queue and bindings are set up.
            whilebusy.Enabled = true;
            timerClock.Enabled = true;

            gridMemories.CellEnter += new DataGridViewCellEventHandler(gridMemories_CellEnter);

            // The handler is detached while DataSource is set, so binding the list does not fire a
            // selection change. The hosted ComboBox is given the form's BindingContext so its data
            // source can bind.
            toolCTCSSLIST.SelectedIndexChanged -= toolCTCSSLIST_SelectedIndexChanged;
            toolCTCSSLIST.ComboBox.DisplayMember = "ctcssfreq";
            toolCTCSSLIST.ComboBox.ValueMember = "ctcsscode";
            toolCTCSSLIST.ComboBox.BindingContext = this.BindingContext;
            toolCTCSSLIST.ComboBox.DataSource = dtaCTCSS;
            toolCTCSSLIST.SelectedIndexChanged += toolCTCSSLIST_SelectedIndexChanged;

            // The DCS list uses the same detach, bind and re-attach order, and dcscode serves as
            // both the shown text and the value.
            toolDCSList.SelectedIndexChanged -= ToolDCSList_SelectedIndexChanged;
            toolDCSList.ComboBox.DisplayMember = "dcscode";
            toolDCSList.ComboBox.ValueMember = "dcscode";
            toolDCSList.ComboBox.BindingContext = this.BindingContext;
            toolDCSList.ComboBox.DataSource = dtaDCS;
            toolDCSList.SelectedIndexChanged += ToolDCSList_SelectedIndexChanged;

        }

        /// <summary>
        /// The scale is the physical desktop height divided by the logical height the process sees.
        /// For example, 1080 physical and 720 logical give 1.5, which means 150% scaling.
        /// </summary>
        private float getScalingFactor()
        {
            Graphics g = Graphics.FromHwnd(IntPtr.Zero);
            IntPtr desktop = g.GetHdc();

            int LogicalScreenHeight = GetDeviceCaps(desktop, (int)DeviceCap.VERTRES);
            int PhysicalScreenHeight = GetDeviceCaps(desktop, (int)DeviceCap.DESKTOPVERTRES);
            g.ReleaseHdc(desktop);
            g.Dispose();
            return (float)PhysicalScreenHeight / (float)LogicalScreenHeight;
        }

        /// <summary>
        /// Appends 18 fixed commands in this order, each ending in '\r' and each with the default
        /// wait. The sender thread sends them in the order they were queued.
        /// </summary>
        public void funcSetupRxEnv()
        {
            string strWk = "WI" + '\r';
            AddSendCommand(strWk);
            strWk = "RE1" + '\r';
            AddSendCommand(strWk);
            strWk = "RT00" + '\r';
            AddSendCommand(strWk);
            strWk = "LT00" + '\r';
            AddSendCommand(strWk);
            strWk = "LC0" + '\r';
            AddSendCommand(strWk);
            strWk = "CM0" + '\r';
            AddSendCommand(strWk);
            strWk = "AG" + '\r';
            AddSendCommand(strWk);
            strWk = "RX" + '\r';
            AddSendCommand(strWk);
            strWk = "VFA" + '\r';
            AddSendCommand(strWk);
            strWk = "FR" + '\r';
            AddSendCommand(strWk);
            strWk = "VQ0" + '\r';
            AddSendCommand(strWk);
            strWk = "SQ" + '\r';
            AddSendCommand(strWk);
            strWk = "LQ" + '\r';
            AddSendCommand(strWk);
            strWk = "NQ" + '\r';
            AddSendCommand(strWk);
            strWk = "DJ0" + '\r';
            AddSendCommand(strWk);
            strWk = "RN" + '\r';
            AddSendCommand(strWk);
            strWk = "VR" + '\r';
            AddSendCommand(strWk);
            strWk = "DT" + '\r';
            AddSendCommand(strWk);
        }

        /// <summary>
        /// Serial text arrives in arbitrary pieces, so it builds up in sBuffer and only complete
        /// CRLF-terminated lines are taken out. A buffer "AB\r\nC" yields "AB" and keeps "C" for
        /// the next read.
        /// </summary>
        private void com_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort sp = (SerialPort)sender;
            string strR = sp.ReadExisting();
            sBuffer = sBuffer + strR;
            while (sBuffer.IndexOf("\r\n") != -1)
            {
                var RXstr = sBuffer.Substring(0, sBuffer.IndexOf("\r\n"));
                sBuffer = sBuffer.Remove(0, sBuffer.IndexOf("\r\n") + 2);
                if (RXstr != null)
                {
                    // In mode "D" each line is queued in retcommands. In mode "S" it is forwarded
                    // to the network server with the CRLF put back. In other modes the line is
                    // dropped.
                    if (strXferMode == "D")
                    {
                        if (booDebugLog)
                        {
                            SharedFuncs.AddToLog("Ser RX: " + RXstr + " - " + booWaiting20Ret.ToString());
                        }
                        retcommands.Add(RXstr);
                    }
                    if (strXferMode == "S")
                    {
                        frmClientServer.funcSendonNetserver(RXstr + "\r\n");
                    }
                }
            }
        }

        private void ComboBox_Available_SerialPorts_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void ComboBox_Standard_Baudrates_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void TextBox_Data_Transmitted_Validated(object sender, EventArgs e)
        {
        }

        private void TextBox_Data_Transmitted_Click(object sender, EventArgs e)
        {
        }

        private void ComboBox_Available_SerialPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void GroupBox_Serial_Settings_Enter(object sender, EventArgs e)
        {
        }

        private void rxdata_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// booInBusy stops a tick from starting while another is still running. Every early return
        /// clears it, so the next tick can proceed.
        /// </summary>
        private void whilebusy_Tick(object sender, EventArgs e)
        {
            if (booInBusy)
            {
                return;
            }
            booInBusy = true;

            // While a *REG* hold is active nothing is polled. The same 6-second timeout as in the
            // sender thread applies, so the hold also ends here if the sender loop has not cleared
            // it.
            if (booInReg)
            {
                if (Math.Abs(DateTime.Now.TimeOfDay.TotalSeconds - dtRegStart) > 6)
                {
                    booInReg = false;
                }
                booInBusy = false;
                return;
            }

            if (booInMemMode)
            {
                booInBusy = false;
                return;
            }
            if (booWaiting20Ret)
            {
                booInBusy = false;
                return;
            }

            // Polling is skipped while more than 16 commands are waiting, so the queue cannot grow
            // without limit when the port is slow.
            if (sendCommands.Count > 16)
            {
                booInBusy = false;
                return;
            }

            frmDebugWindow1.Text = "Debug Window - Global Timer: " + processList.Interval.ToString() + " / " + whilebusy.Interval.ToString();


            // A server only relays and never polls.
            if (strXferMode == "S")
            {
                booInBusy = false;
                return;
            }

            if (busyflag)
            {
                busytext.Visible = true;
            }
            else
            {
                busytext.Visible = false;
            }

            if (!chkStopTimerMenu.Checked)
            {
                if (!booScopeRunning)
                {
                    string strAdd = "";
                    if (booRxStable)
                    {
                        // A positive dtLastMemUpd marks a pending memory update. After 30 seconds
                        // a single *REG* MM3 command is queued and the mark is reset to 0. For
                        // example, marked at 1000 s and checked at 1031 s, it is sent.
                        if (dtLastMemUpd > 0)
                        {
                            if (DateTime.Now.TimeOfDay.TotalSeconds - dtLastMemUpd > 30)
                            {
                                strAdd = "*REG*" + "MM3" + '\r';
                                AddSendCommand(strAdd);
                                dtLastMemUpd = 0;
                            }
                        }
                        // When booProgSearchValid is false, SR00 to SR39 are queued once, with a
                        // 50 ms sleep after each. That blocks this UI tick for about 2.1 seconds
                        // in total.
                        if (!booProgSearchValid)
                        {
                            strAdd = "";
                            for (int intI = 0; intI < 40; intI++)
                            {
                                strAdd = "SR" + intI.ToString().PadLeft(2, '0') + '\r';
                                if (strModel == "AR-DV10")
                                {
                                    AddSendCommand(strAdd, false, 200);
                                    System.Threading.Thread.Sleep(50);
                                }
                                else
                                {
                                    AddSendCommand(strAdd);
                                    System.Threading.Thread.Sleep(50);
                                }
                            }
                            booProgSearchValid = true;
                            System.Threading.Thread.Sleep(100);
                        }
                        // Each tick queues MW and MA for one bank and then advances intCurMemBank.
                        // The 40 banks therefore take 40 ticks, and RX and IF are polled in
                        // between.
                        if (intCurMemBank < 40)
                        {
                            strAdd = "MW" + intCurMemBank.ToString().PadLeft(2, '0') + '\r';
                            if (strModel == "AR-DV10")
                            {
                                AddSendCommand(strAdd, false, 200);
                            }
                            else
                            {
                                AddSendCommand(strAdd);
                            }
                            strAdd = "MA" + intCurMemBank.ToString().PadLeft(2, '0') + '\r';
                            if (strModel == "AR-DV10")
                            {
                                AddSendCommand(strAdd, false, 200);
                            }
                            else
                            {
                                AddSendCommand(strAdd);
                            }
                            intCurMemBank++;
                            strAdd = "RX" + '\r';
                            AddSendCommand(strAdd);
                            strAdd = "IF" + '\r';
                            AddSendCommand(strAdd);
                            if (tetraflag && strModel != "AR-DV10")
                            {
                                strAdd = "`TRN" + '\r';
                                AddSendCommand(strAdd);
                            }
                            System.Threading.Thread.Sleep(100);
                        }
                        // Once all banks are read, the status batch is queued on every tick. For
                        // the tested model it uses 200 ms waits, and while booProgSearchRunning is
                        // set it is cut down to RX alone.
                        if (intCurMemBank == 40)
                        {
                            if (strModel == "AR-DV10")
                            {
                                if (!booProgSearchRunning)
                                {
                                    strAdd = "RX" + '\r';
                                    AddSendCommand(strAdd, false, 200);
                                    strAdd = "IF" + '\r';
                                    AddSendCommand(strAdd, false, 200);
                                    strAdd = "CI" + '\r';
                                    AddSendCommand(strAdd, false, 200);
                                    strAdd = "CN" + '\r';
                                    AddSendCommand(strAdd, false, 200);
                                    strAdd = "DI" + '\r';
                                    AddSendCommand(strAdd, false, 200);
                                    strAdd = "DS" + '\r';
                                    AddSendCommand(strAdd, false, 200);
                                }
                                else
                                {
                                    strAdd = "RX" + '\r';
                                    AddSendCommand(strAdd, false, 200);
                                    strAdd = "IF" + '\r';
                                    strAdd = "CI" + '\r';
                                    strAdd = "CN" + '\r';
                                    strAdd = "DI" + '\r';
                                    strAdd = "DS" + '\r';
                                }
                            }
                            else
                            {
                                strAdd = "RX" + '\r';
                                AddSendCommand(strAdd);
                                strAdd = "IF" + '\r';
                                AddSendCommand(strAdd);
                                strAdd = "CI" + '\r';
                                AddSendCommand(strAdd);
                                strAdd = "CN" + '\r';
                                AddSendCommand(strAdd);
                                strAdd = "DI" + '\r';
                                AddSendCommand(strAdd);
                                strAdd = "DS" + '\r';
                                AddSendCommand(strAdd);
                            }
                            // SQ is queued once per request and then the request flag is cleared.
                            if (booNeedSQLUpd)
                            {
                                strAdd = "SQ" + '\r';
                                AddSendCommand(strAdd);
                                booNeedSQLUpd = false;
                            }
                            // DK is polled only while both the digital flag and booMemValid are
                            // set.
                            if (digitalflag && booMemValid)
                            {
                                strAdd = "DK" + '\r';
                                AddSendCommand(strAdd);
                            }
                            if (tetraflag && strModel != "AR-DV10")
                            {
                                strAdd = "`TRN" + '\r';
                                AddSendCommand(strAdd);
                            }
                            // The length checks keep Substring from throwing on short mode text.
                            // BK is polled only while the label starts with "Search (" or "Scan
                            // (".
                            if ((labCurmode.Text.Length > 7 && labCurmode.Text.Substring(0, 8) == "Search (") || (labCurmode.Text.Length > 5 && labCurmode.Text.Substring(0, 6) == "Scan ("))
                            {
                                strAdd = "BK" + '\r';
                                AddSendCommand(strAdd);
                            }
                        }

                    }
                    else
                    {
                        // Until booRxStable is set, RX is the only poll.
                        strAdd = "RX" + '\r';
                        AddSendCommand(strAdd);
                    }
                    // DT is queued once per clock-update request.
                    if (booClockUpd)
                    {
                        strAdd = "DT" + '\r';
                        AddSendCommand(strAdd);
                        booClockUpd = false;
                    }
                    // The matched-memory label is refreshed from the displayed frequency on every
                    // tick that reaches this point.
                    labMatchMem.Text = funcFindMemByFreq(freqDisplay.Text);
                }
            }
            booInBusy = false;
        }

        private void turnoff_Click(object sender, EventArgs e)
        {
            turnon.BackColor = Color.Empty;
            turnon.UseVisualStyleBackColor = true;
            // The highlight moves to turnoff and QP is queued. The button colour changes whether
            // or not the command is later sent.
            turnoff.BackColor = Color.Yellow;
            string strWk = "QP" + '\r';
            AddSendCommand(strWk);
        }

        private void turnon_Click(object sender, EventArgs e)
        {
            turnoff.BackColor = Color.Empty;
            turnoff.UseVisualStyleBackColor = true;
            // The highlight moves to turnon and ZP is queued. turnoff_Click is the mirror of this.
            turnon.BackColor = Color.Yellow;
            string strWk = "ZP" + '\r';
            AddSendCommand(strWk);
        }

        public string funcGetVol()
        {
            // Returns the slider position as text, not a value read back from the receiver.
            return voltrack.Value.ToString();
        }

        private void voltrack_Scroll(object sender, EventArgs e)
        {
            // The slider value is appended without padding, so 5 becomes "AG5\r" and 25 becomes
            // "AG25\r".
            string strWk = "AG" + voltrack.Value + '\r';
            AddSendCommand(strWk);
            labVolLevel.Text = voltrack.Value.ToString();
        }

        private void sqltrack_Scroll(object sender, EventArgs e)
        {
            string strWk = "";
            // The command prefix depends on strSqlMode: "L" sends LQ and "N" sends NQ. Any other
            // mode sends nothing, but the label is still updated.
            if (strSqlMode == "L")
            {
                strWk = "LQ" + sqltrack.Value + '\r';
                AddSendCommand(strWk);
            }
            if (strSqlMode == "N")
            {
                strWk = "NQ" + sqltrack.Value + '\r';
                AddSendCommand(strWk);
            }
            labSqlLevel.Text = sqltrack.Value.ToString();
        }

        private void Queue_Click(object sender, EventArgs e)
        {
        }
    }
}
