using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Net.NetworkInformation;
using System.IO;
using NAudio.Wave;
using CSCore.CoreAudioAPI;
using GMap.NET.WindowsForms;
using GMap.NET;
using GMap.NET.MapProviders;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Management;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using System.Diagnostics.Eventing.Reader;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.Net.Sockets;
using SharedF;
using System.Net.Http;

namespace DV1_Control
{
    public partial class Form1 : Form
    {

        private void gridSeachbank_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Columns are picked out by header text, so renaming a header in the designer turns
            // off its validation.
            if (gridSeachbank.Columns[e.ColumnIndex].HeaderText == "Start" || gridSeachbank.Columns[e.ColumnIndex].HeaderText == "End")
            {
                if (!e.FormattedValue.ToString().IsNumeric() && e.FormattedValue.ToString().Trim().Length > 0)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (gridSeachbank.EditingControl != null && e.FormattedValue.ToString().Trim().Length > 0)
                    {
                        // Start/End values are rewritten as four integer digits and five decimals
                        // in the "en" culture, so 145.5 becomes "0145.50000". A cleared cell is
                        // left blank.
                        gridSeachbank.EditingControl.Text = Convert.ToDecimal(e.FormattedValue, System.Globalization.CultureInfo.GetCultureInfo("en")).ToString("0000.00000", System.Globalization.CultureInfo.GetCultureInfo("en"));

                    }
                }
            }

            if (e.FormattedValue.ToString().Length > 0 && gridSeachbank.Columns[e.ColumnIndex].HeaderText == "Step")
            {
                if (!e.FormattedValue.ToString().IsNumeric())
                {
                    e.Cancel = true;
                    return;
                }

                // A step with no decimal point gets ".00" added, so 12 becomes "12.00".
                if (e.FormattedValue.ToString().IndexOf('.') < 0)
                {
                    gridSeachbank.EditingControl.Text = e.FormattedValue.ToString().Trim() + ".00";
                }
            }

        }

        private void butScanBank_Click(object sender, EventArgs e)
        {
            if (booProgSearchRunning)
            {
                booProgSearchRunning = false;
            }

            string strCommand;

            if (booMemSearchRunning == true)
            {
                // Stopping a memory scan recalls the channel held in strCurScan with MR. It then
                // flags the squelch display for refresh and puts the button back to its idle
                // caption.
                strCommand = "MR" + strCurScan + "\r";
                AddSendCommand(strCommand);
                booNeedSQLUpd = true;
                booMemSearchRunning = false;
                butScanBank.Text = "Scan Bank";
                return;
            }

            // The flag is set before the message thread starts, so a second click while the
            // 2-second message shows takes the stop path.
            booMemSearchRunning = true;
            new Thread(() => { funcLabMessage("Please wait....\rScan Starting"); }).Start();   //Show Loading on the screen

            // if for some reason VFO search check again
            if (frmActiveLog.VFOSearchMode == true)
                frmActiveLog.VFOSearchMode = false;

            // The bank number is the combo index padded to two digits, so index 3 sends "MS03".
            // The combo order must therefore match the radio's bank numbering.
            strCommand = "MS" + comboMemBank.SelectedIndex.ToString().PadLeft(2, '0') + "\r";  // load bank
            AddSendCommand(strCommand);
            // Blocks the UI thread for half a second between loading the bank and starting the
            // scan. The two commands always go out in that order.
            Thread.Sleep(500);
            strCommand = "FR\r";  //Start Scanning
            AddSendCommand(strCommand);


            strCommand = "DL\r"; // Set Delay to original setting of 1 sec
            AddSendCommand(strCommand);

            butScanBank.Text = "Scan Hold";

        }

        private void chkHoldBusyMem_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHoldBusyMem.Checked == true)
            {
                // Each delay change is sent as a pair: a value ("FR00" holds on busy, "FR05"
                // resumes) and then a bare "FR". The same pattern is used for every FR and DL
                // setting in this form.
                string strCommand = "FR00\r"; // Set Delay to hold on busy
                AddSendCommand(strCommand);
                strCommand = "FR\r"; // Set Delay to hold on busy
                AddSendCommand(strCommand);
                txtScanHold.Enabled = false;
            }
            else
            {
                string strCommand = "FR05\r"; // Set Delay to resume busy
                AddSendCommand(strCommand);
                strCommand = "FR\r"; // Set Delay to original setting of 2 sec
                AddSendCommand(strCommand);
                txtScanHold.Enabled = true;
            }

            //Ensure this is in same state as other

            chkHoldOnBusy.CheckedChanged -= new System.EventHandler(this.chkHoldOnBusy_CheckedChanged);
            chkHoldOnBusy.Checked = chkHoldBusyMem.Checked;
            chkHoldOnBusy.CheckedChanged += new System.EventHandler(this.chkHoldOnBusy_CheckedChanged);
        }

        private void txtScanHold_TextChanged(object sender, EventArgs e)
        {

            if (txtScanHold.Text.Trim().IsNumeric())
            {
                // Whatever numeric text is typed goes out on each keystroke, padded to two digits
                // ("5" becomes "FR05"). Every intermediate value is sent to the radio.
                string strCommand = "FR" + txtScanHold.Text.Trim().PadLeft(2, '0') + "\r"; // Set Delay to original setting of 2 sec
                AddSendCommand(strCommand);
                strCommand = "FR\r"; // set back
                AddSendCommand(strCommand);
            }
        }

        private void butIF2k6SSB_Click(object sender, EventArgs e)
        {
            string strCommand;

            strCommand = "IF0\r"; // 2.6KHz
            AddSendCommand(strCommand);

        }

        private void butIF1k8SSB_Click(object sender, EventArgs e)
        {
            string strCommand;

            strCommand = "IF1\r"; // 1.8KHz
            AddSendCommand(strCommand);

        }

        private void butIF3k8SAM_Click(object sender, EventArgs e)
        {
            string strCommand;

            strCommand = "IF1\r"; // 3.8KHz
            AddSendCommand(strCommand);
        }

        private void butIF5k5SAM_Click(object sender, EventArgs e)
        {
            string strCommand;

            strCommand = "IF0\r"; // 5.5KHz
            AddSendCommand(strCommand);

        }

        private void butIF200Hz_Click(object sender, EventArgs e)
        {
            string strCommand;

            strCommand = "IF1\r"; // 200Hz
            AddSendCommand(strCommand);
        }

        private void butIF500Hz_Click(object sender, EventArgs e)
        {
            string strCommand;

            strCommand = "IF0\r"; // 500Hz
            AddSendCommand(strCommand);
        }

        public string funcFindMemByFreq(string strFreq)
        {
            // Frequencies are matched as exact strings in the DataTable filter, so they must
            // already be in the stored format. This returns only the first match, as "name B:bank
            // M:mem", or an empty string when none match.
            if (dtaMemchans.Select("freq= '" + strFreq + "'").Count<DataRow>() > 0)
            {
                DataRow drwBank = dtaMemchans.Select("freq= '" + strFreq + "'").FirstOrDefault<DataRow>();
                return (drwBank["name"] + " B:" + drwBank["bank"] + " M:" + drwBank["mem"]);
            }
            else
                return "";
        }

        public string funcFindAllMemByFreq(string strFreq)
        {
            string strRetText = "";
            // Builds one "name B:bank M:mem" line per matching memory, each ending in CRLF.
            // Returns an empty string when nothing matches.
            if (dtaMemchans.Select("freq= '" + strFreq + "'").Count<DataRow>() > 0)
                dtaMemchans.Select("freq= '" + strFreq + "'").ToList().ForEach(r => strRetText += r["name"] + " B:" + r["bank"] + " M:" + r["mem"] + "\r\n");

            return strRetText;
        }

        private void sigstrength_Click(object sender, EventArgs e)
        {

        }

        private void txtBankName_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtBankName_Validated(object sender, EventArgs e)
        {

        }

        private void txtBankName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Change bank name

            string strCommand;

            // Renames the bank on the radio, then sends "*REG*MM2". The local table rows are then
            // updated to match, so the combo shows "NN: name".
            strCommand = "MW" + comboMemBank.SelectedIndex.ToString().PadLeft(2, '0') + " TT" + txtBankName.Text.Trim() + "\r";  // load bank
            AddSendCommand(strCommand, true);


            strCommand = "*REG*MM2\r";
            AddSendCommand(strCommand);

            // Update combo box and mem bank info
            dtaMembanks.Rows[comboMemBank.SelectedIndex]["bankname"] = txtBankName.Text.Trim();  //Need to update this now
            // Row position in dtaMembanks is assumed to equal the combo index and the bank number.
            dtaMembanks.Rows[comboMemBank.SelectedIndex]["banknamecombo"] = comboMemBank.SelectedIndex.ToString().PadLeft(2, '0') + ": " + txtBankName.Text.Trim();  //Need to update this now
        }

        private void gridMemories_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (gridMemories.Columns[e.ColumnIndex].HeaderText == "Freq")
            {
                if (!e.FormattedValue.ToString().IsNumeric() && e.FormattedValue.ToString().Trim().Length > 0)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (gridMemories.EditingControl != null)
                        if (gridMemories.EditingControl.Text.Trim().Length > 0)
                        {
                            // Unlike the search grid, the rewrite only happens when the editor
                            // holds text, so a blank frequency is left blank.
                            gridMemories.EditingControl.Text = Convert.ToDecimal(e.FormattedValue, System.Globalization.CultureInfo.GetCultureInfo("en")).ToString("0000.00000", System.Globalization.CultureInfo.GetCultureInfo("en"));
                        }
                }
            }

            if (gridMemories.Columns[e.ColumnIndex].HeaderText == "Step")
            {
                if (!e.FormattedValue.ToString().IsNumeric())
                {
                    e.Cancel = true;
                    return;
                }

                if (e.FormattedValue.ToString().IndexOf('.') < 0)
                {
                    gridMemories.EditingControl.Text = e.FormattedValue.ToString().Trim() + ".00";
                }
            }
        }

        private decimal funcgetRSSI(decimal dbStrint)
        {
            // Maps a signal strength onto a 0..150 scale: add 121, divide by 4.642, times 10, then
            // round. For example -75 gives (46 / 4.642) * 10 = 99.1, which rounds to 99. Anything
            // below -121 comes out negative and is pinned to 0.
            decimal dbFormula = (dbStrint + 121) / 4.642m * 10;  // To RSSI seems it goes below zero maybe an issue with mt formula bit seen this cant reset back to zero so confuses the radio
            dbFormula = Math.Round(dbFormula, 0);

            if (dbFormula < 0)
                return 0;

            // The upper clamp keeps the result at 150 or below, so any input above about -51.4
            // reports 150.
            if (dbFormula > 150)
                return 150;

            return dbFormula;
        }



        private void txtHoldForSearch_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        private void textHangForSearch_TextChanged(object sender, EventArgs e)
        {
            if (textHangForSearch.Text.Trim().IsNumeric())
            {
                // The hang time is sent in tenths: the typed value times 10, padded to three
                // digits. For example "2" becomes "DL020". Convert.ToInt16 throws if a value
                // passes IsNumeric but is not a whole number within Int16 range.
                string strCommand = "DL" + (Convert.ToInt16(textHangForSearch.Text) * 10).ToString().PadLeft(3, '0') + "\r"; // Set Delay to original setting of 1 sec
                AddSendCommand(strCommand);

                strCommand = "DL\r";
                AddSendCommand(strCommand);
            }
        }

        private void txtHoldForSearch_TextChanged(object sender, EventArgs e)
        {

            if (txtHoldForSearch.Text.Trim().IsNumeric())
            {
                string strCommand = "FR" + txtHoldForSearch.Text.Trim().PadLeft(2, '0') + "\r"; // Set Delay to original setting of 2 sec
                AddSendCommand(strCommand);

                strCommand = "FR\r";
                AddSendCommand(strCommand);
            }

        }

        private void textHangForSearch_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        private void tabScanSearch_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (progbarLoadingMem.Visible == true)
            {
                new Thread(() => { funcLabMessage("Please wait\rfor Memories\rto load"); }).Start(); // disable tabs
                e.Cancel = true;
            }
        }

        private void funcLabMessage(string strMess)
        {
            // Everything inside runs on the UI thread, including the 2 second Sleep, so the form
            // is unresponsive while the message shows. Callers start this on a new thread so the
            // caller itself does not block. Invoke still waits for the delegate to finish.
            this.Invoke((MethodInvoker)delegate ()
            {
                labMessage.Text = strMess;
                labMessage.Visible = true;
                // DoEvents lets the label paint before the Sleep holds the UI thread.
                Application.DoEvents();
                labMessage.BringToFront();
                Thread.Sleep(2000);
                labMessage.Visible = false;
            });

            // This runs after the message has been shown and hidden, because Invoke is
            // synchronous.
            booNeedSQLUpd = true;  //Window needs to save
        }

        private void gridSeachbank_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void gridSeachbank_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

            // A blank cell records an empty previous value, so any later entry counts as a change.
            if (gridSeachbank[e.ColumnIndex, e.RowIndex].Value == null)
            {
                txtCellPrev = "";
                return; //Firmware wont accept blank, so don't send to radio
            }

            txtCellPrev = gridSeachbank[e.ColumnIndex, e.RowIndex].Value.ToString().Trim(); //If changed then will be sent to UVB76
        }

        private void gridMemories_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (((DataGridView)sender).Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
            {
                // The Recall button sends MR plus a two-digit bank and a two-digit row, so bank 1
                // row 7 sends "MR0107".
                string strCommand = "MR" + comboMemBank.SelectedIndex.ToString().PadLeft(2, '0') + e.RowIndex.ToString().PadLeft(2, '0') + "\r";
                AddSendCommand(strCommand);

                booNeedSQLUpd = true;
            }
        }

        private void chkMiniWindow_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void maskedTextBox1_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }


        private void txtScanHang_TextChanged(object sender, EventArgs e)
        {
            if (txtScanHang.Text.Trim().IsNumeric())
            {
                // Same tenths encoding as the search hang box: "3" becomes "DL030".
                string strCommand = "DL" + (Convert.ToInt16(txtScanHang.Text) * 10).ToString().PadLeft(3, '0') + "\r"; // Set Delay to original setting of 1 sec
                AddSendCommand(strCommand, false);

                strCommand = "DL\r";
                AddSendCommand(strCommand, false);

            }
        }

        private void butSqlHard_Click(object sender, EventArgs e)
        {
            // Need to set back to Software SQl
            butSqlHard.Visible = false;
            // Setting the track bar to 0 and sending that level puts squelch back under hardware
            // control. The command letter follows the current squelch mode: LQ for level or auto,
            // NQ for noise.
            sqltrack.Value = 0;  // Need to set the track bar back to hardware
            string strCommand = "";

            if (strSqlMode == "L" || strSqlMode == "A")
            {
                strCommand = "LQ" + sqltrack.Value + "\r";
                AddSendCommand(strCommand);
            }

            if (strSqlMode == "N")
            {
                strCommand = "NQ" + sqltrack.Value + "\r";
                AddSendCommand(strCommand);
            }

            busytext.Visible = true;
            Thread.Sleep(800);
            Application.DoEvents();
            butSqlHard.Visible = false;
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void chkDebugOnMenu_Click(object sender, EventArgs e)
        {
            if (chkDebugOnMenu.Checked == true)
            {
                frmDebugWindow1.Show();
                if (SharedFuncs.regRead("Windows", "DebugTop") != "")
                {
                    if (Convert.ToInt32(SharedFuncs.regRead("Windows", "DebugTop")) != 0)
                    {
                        frmDebugWindow1.Top = Convert.ToInt32(SharedFuncs.regRead("Windows", "DebugTop"));
                    }

                    if (Convert.ToInt32(SharedFuncs.regRead("Windows", "DebugLeft")) != 0)
                    {
                        frmDebugWindow1.Left = Convert.ToInt32(SharedFuncs.regRead("Windows", "DebugLeft"));
                    }

                    if (Convert.ToInt32(SharedFuncs.regRead("Windows", "DebugWidth")) != 0)
                    {
                        frmDebugWindow1.Width = Convert.ToInt32(SharedFuncs.regRead("Windows", "DebugWidth"));
                    }

                    if (Convert.ToInt32(SharedFuncs.regRead("Windows", "DebugHeight")) != 0)
                    {
                        frmDebugWindow1.Height = Convert.ToInt32(SharedFuncs.regRead("Windows", "DebugHeight"));
                    }
                }

                frmDebugWindow1.Text = "Debug Window - Global Timer: " + processList.Interval.ToString() + " / " + whilebusy.Interval.ToString();
                booDebugOn = true;
            }
            else
            {
                SharedFuncs.regWrite("Windows", "DebugTop", frmDebugWindow1.Top.ToString());
                SharedFuncs.regWrite("Windows", "DebugLeft", frmDebugWindow1.Left.ToString());
                SharedFuncs.regWrite("Windows", "DebugWidth", frmDebugWindow1.Width.ToString());
                SharedFuncs.regWrite("Windows", "DebugHeight", frmDebugWindow1.Height.ToString());
                frmDebugWindow1.Hide();
                booDebugOn = false;
            }
        }

        private void chkStoptimer_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkShowCSMenu_Click(object sender, EventArgs e)
        {
            // Hide Currenttimercontrol window and show Client Server Panel
            this.Hide();
            frmClientServer.Show();
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void butAutoSQL_Click(object sender, EventArgs e)
        {
            strSqlMode = "A";
            string strCommand;

            strCommand = "SQ0\r";  // Auto Sql No Threshold
            AddSendCommand(strCommand);

            strCommand = "SQ\r";  // Auto Sql Inre
            AddSendCommand(strCommand);

            // Substring(0, 5) throws if the mode label is shorter than five characters.
            if (labCurmode.Text.Substring(0, 5) == "Mem (")
            {
                // In memory mode the squelch change is followed by "*REG*MM3", so the memory's
                // hang stays equal to SQHANG.
                strCommand = "*REG*MM3\r";  //Since memory mode hing needs to equal SQHANG
                AddSendCommand(strCommand);
            }
        }

        private void butNoiseSql_Click(object sender, EventArgs e)
        {
            strSqlMode = "N";
            string strCommand;
            strCommand = "SQ1\r";  // Noise level Sql No Threshold
            AddSendCommand(strCommand);

            strCommand = "SQ\r";  // Noise level Sql Inre
            AddSendCommand(strCommand);

            strCommand = "NQ\r";  // Noise Sql level 
            AddSendCommand(strCommand);

            if (labCurmode.Text.Substring(0, 5) == "Mem (")
            {
                strCommand = "*REG*MM3\r";  //Since memory mode hing needs to equal SQHANG
                AddSendCommand(strCommand);
            }

        }

        private void butLevelSql_Click(object sender, EventArgs e)
        {
            strSqlMode = "L";
            string strCommand;

            strCommand = "SQ2\r";  // Level Sql No Threshold
            AddSendCommand(strCommand);

            strCommand = "SQ\r";  // Level Sql Inre
            AddSendCommand(strCommand);


            strCommand = "LQ\r";  // Sql level 
            AddSendCommand(strCommand);

            if (labCurmode.Text.Substring(0, 5) == "Mem (")
            {
                strCommand = "*REG*MM3\r";   //Since memory mode hing needs to equal SQHANG
                AddSendCommand(strCommand);
            }

        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // In server auto-start mode the main form is hidden as soon as it is shown.
            if (strAutoStart == "Server") //If Server then get rid of local Gui
                this.Hide();

        }

        private void txtNewfreq_Enter(object sender, EventArgs e)
        {
            labCursortuning.Visible = false;
        }

        public void funcFreqInfoSetup(bool booFreqOn)
        {

            // Frequency info needs a latitude and longitude. Without them this opens Settings on
            // tab 1 instead of the window.
            if (SharedFuncs.regRead("Settings", "Lat").Trim().Length == 0 || SharedFuncs.regRead("Settings", "Long").Trim().Length == 0)
            {
                MessageBox.Show("Please enter LAT/LONG info in Settings");
                Settings frmSettings = new Settings();
                frmSettings.frm1Handle = this;
                frmSettings.SetTab(1);
                frmSettings.ShowDialog();
            }
            else
            {
                if (frmFreqInfo1.Visible == false || booFreqOn)
                {
                    frmFreqInfo1.Show();
                    // A saved position of 0 or empty falls back to 0. A non-numeric registry value
                    // makes Convert.ToInt32 throw.
                    frmFreqInfo1.Top = SharedFuncs.regRead("Windows", "FreqInfoTop") != "" && Convert.ToInt32(SharedFuncs.regRead("Windows", "FreqInfoTop")) != 0 ? Convert.ToInt32(SharedFuncs.regRead("Windows", "FreqInfoTop")) : 0;
                    frmFreqInfo1.Left = SharedFuncs.regRead("Windows", "FreqInfoLeft") != "" && Convert.ToInt32(SharedFuncs.regRead("Windows", "FreqInfoLeft")) != 0 ? Convert.ToInt32(SharedFuncs.regRead("Windows", "FreqInfoLeft")) : 0;
                    butFreqInfo.BackColor = Color.Yellow;
                    this.Focus();
                }
                else
                {
                    SharedFuncs.regWrite("Windows", "FreqInfoTop", frmFreqInfo1.Top.ToString());
                    SharedFuncs.regWrite("Windows", "FreqInfoLeft", frmFreqInfo1.Left.ToString());

                    butFreqInfo.BackColor = Color.Empty;
                    butFreqInfo.UseVisualStyleBackColor = true;
                    frmFreqInfo1.Hide();
                }
            }
        }

        private void butFreqInfo_Click(object sender, EventArgs e)
        {
            funcFreqInfoSetup(false);
        }

        private void button5_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void Form1_Activated(object sender, EventArgs e)
        {

        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings frmSettings = new Settings();
            frmSettings.frm1Handle = this;
            frmSettings.ShowDialog();
        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void labDIGITAL_Click(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {

            string strCommand;
            if (sqlMonitor)
            {
                button2.BackColor = Color.Empty;
                button2.UseVisualStyleBackColor = true;
                sqlMonitor = false;
                //Send Commnad to stop scancope
                strCommand = "OX0\r";
                AddSendCommand(strCommand);
            }
            else
            {
                button2.BackColor = System.Drawing.Color.Yellow;
                //Send Commnad to start scancope
                strCommand = "OX1\r";
                AddSendCommand(strCommand);

                sqlMonitor = true;
            }
        }

        private void mnuStartServer_Click(object sender, EventArgs e)
        {
            // Mostly copied from butnextmem_click and mnustartclient_click
            this.Hide();
            frmClientServer.Show();
            frmClientServer.funcStartServer();
        }


        private void butScope_Click(object sender, EventArgs e)
        {
            if (frmFreqScope.Visible)
            {
                SharedFuncs.regWrite("Windows", "ScopeTop", frmFreqScope.Top.ToString());
                SharedFuncs.regWrite("Windows", "ScopeLeft", frmFreqScope.Left.ToString());
                SharedFuncs.regWrite("Windows", "ScopeWidth", frmFreqScope.Width.ToString());
                SharedFuncs.regWrite("Windows", "ScopeHeight", frmFreqScope.Height.ToString());

                frmFreqScope.Hide();
                scopemode = false;
                butScope.BackColor = Color.Empty;
                butScope.UseVisualStyleBackColor = true;
            }
            else
            {
                butScope.BackColor = System.Drawing.Color.Yellow;

                frmFreqScope.Show();
                frmFreqScope.Top = SharedFuncs.regRead("Windows", "ScopeTop") != "" && Convert.ToInt32(SharedFuncs.regRead("Windows", "ScopeTop")) != 0 ? Convert.ToInt32(SharedFuncs.regRead("Windows", "ScopeTop")) : 0;
                frmFreqScope.Left = SharedFuncs.regRead("Windows", "ScopeLeft") != "" && Convert.ToInt32(SharedFuncs.regRead("Windows", "ScopeLeft")) != 0 ? Convert.ToInt32(SharedFuncs.regRead("Windows", "ScopeLeft")) : 0;
                // Width and height fall back to 883 and 185 when no size has been saved.
                frmFreqScope.Width = SharedFuncs.regRead("Windows", "ScopeWidth") != "" && Convert.ToInt32(SharedFuncs.regRead("Windows", "ScopeWidth")) != 0 ? Convert.ToInt32(SharedFuncs.regRead("Windows", "ScopeWidth")) : 883;
                frmFreqScope.Height = SharedFuncs.regRead("Windows", "ScopeHeight") != "" && Convert.ToInt32(SharedFuncs.regRead("Windows", "ScopeHeight")) != 0 ? Convert.ToInt32(SharedFuncs.regRead("Windows", "ScopeHeight")) : 185;
                scopemode = true;

                Thread.Sleep(500);
            }
        }

        public bool SetScopeMode
        {
            get
            {
                return scopemode;
            }
            set
            {
                scopemode = value;
            }
        }

        public string GetCurrentFreq
        {
            get
            {
                return freqDisplay.Text;
            }
        }

        private void txtHoldForSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dummyCombo.Focus();
                labCursortuning.Visible = true;
            }
        }

        private void textHangForSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dummyCombo.Focus();
                labCursortuning.Visible = true;
            }
        }

        private void txtScanHold_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dummyCombo.Focus();
                labCursortuning.Visible = true;
            }
        }

        private void txtScanHang_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dummyCombo.Focus();
                labCursortuning.Visible = true;
            }
        }

        private void txtScanHang_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        private void dummyCombo_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void gridMemories_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

            // Unlike the search grid, there is no null check here, so beginning an edit on an
            // empty memory cell throws.
            txtCellPrev = gridMemories[e.ColumnIndex, e.RowIndex].Value.ToString().Trim(); //If changed then will be sent to UVB76

        }

        private void gridSeachbank_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Columns 3 and 4 are expected to be combo-box cells; any other editor type would make
            // cb null. The handler is removed before it is added, so reopening the editor does not
            // stack duplicate subscriptions.
            if (gridSeachbank.CurrentCell.ColumnIndex == 3 || gridSeachbank.CurrentCell.ColumnIndex == 4)
            {
                if (gridSeachbank.CurrentCell.Value != null)
                    txtCellPrev = gridSeachbank.CurrentCell.Value.ToString();

                ComboBox cb = e.Control as ComboBox;
                cb.SelectedIndexChanged -= new EventHandler(comboBox_SelectedIndexChanged);
                cb.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
            }

            if (((DataGridView)sender).CurrentCell.OwningColumn.Name == "colName")
            {
                // The KeyPress handler is removed before it is added, so a reused editor has it
                // once.
                e.Control.KeyPress -= new KeyPressEventHandler(SearchNameControl_KeyPress);
                e.Control.KeyPress += new KeyPressEventHandler(SearchNameControl_KeyPress);
            }
        }

        private void SearchNameControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Stops input once the trimmed name is longer than 11 characters; backspace (8) is
            // still allowed.
            if (((TextBox)sender).Text.Trim().Length > 11 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (txtCellPrev != ((ComboBox)sender).Text)
            {

                string strCommand;
                string strMode = "";
                // The picked mode text is mapped to the radio's three-character mode code. Any unlisted
                // text leaves strMode empty, and nothing is sent.
                switch (((ComboBox)sender).Text)
                {
                    case "Auto":
                        strMode = "000";
                        break;
                    case "D-Star":
                        strMode = "010";
                        break;
                    case "Yaesu":
                        strMode = "020";
                        break;
                    case "Alinco":
                        strMode = "030";
                        break;
                    case "NXDN":
                        strMode = "040";
                        break;
                    case "P-25":
                        strMode = "050";
                        break;
                    case "dPMR":
                        strMode = "060";
                        break;
                    case "DMR":
                        strMode = "070";
                        break;
                    case "Tetra-TC":
                        strMode = "090";
                        break;
                    case "Tetra-DM":
                        strMode = "080";
                        break;
                    case "FM":
                        strMode = "0F0";
                        break;
                    case "AM":
                        strMode = "0F1";
                        break;
                    case "SAH":
                        strMode = "0F2";
                        break;
                    case "SAL":
                        strMode = "0F3";
                        break;
                    case "USB":
                        strMode = "0F4";
                        break;
                    case "LSB":
                        strMode = "0F5";
                        break;
                    case "CW":
                        strMode = "0F6";
                        break;
                }

                // The SE command is only sent when name, start, end, step and mode are all present
                // and not blank.
                if (gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[0].Value != null && gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[1].Value != null
                && gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[2].Value != null && gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[3].Value != null
                && gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[1].Value.ToString().Trim().Length > 0 && gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[2].Value.ToString().Trim().Length > 0
                && gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[3].Value.ToString().Trim().Length > 0 && strMode.Trim().Length > 0 && gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[0].Value.ToString().Trim().Length > 0)
                {


                    strCommand = "SE" + gridSeachbank.CurrentRow.Index.ToString().PadLeft(2, '0') +
                        " SL" + gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[1].Value +
                        " SU" + gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[2].Value +
                        " ST" + gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[3].Value +
                        " MD" + strMode +
                        " TT" + gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[0].Value + "\r";

                    AddSendCommand(strCommand, true);
                    // Records when the last memory write happened, as seconds since midnight.
                    dtLastMemUpd = DateTime.Now.TimeOfDay.TotalSeconds;
                }

                txtCellPrev = ((ComboBox)sender).Text;
            }

        }

        private void butRecording_Click(object sender, EventArgs e)
        {
            if (butRecording.BackColor == Color.Yellow) 
            {
                SharedFuncs.regWrite("Windows", "RecordTop", frmRecording.Top.ToString());
                SharedFuncs.regWrite("Windows", "RecordLeft", frmRecording.Left.ToString());
                frmRecording.Hide();

                butRecording.BackColor = SystemColors.Control;
            }
            else
            {
                frmRecording.Show();

                frmRecording.Top = SharedFuncs.regRead("Windows", "RecordTop") != "" && Convert.ToInt32(SharedFuncs.regRead("Windows", "RecordTop")) != 0 ? Convert.ToInt32(SharedFuncs.regRead("Windows", "RecordTop")) : 0;
                frmRecording.Left = SharedFuncs.regRead("Windows", "RecordLeft") != "" && Convert.ToInt32(SharedFuncs.regRead("Windows", "RecordLeft")) != 0 ? Convert.ToInt32(SharedFuncs.regRead("Windows", "RecordLeft")) : 0;

                butRecording.BackColor = Color.Yellow;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Showing and then hiding the recording window creates its handle, so funcToggleRecord
            // can be called while it is not visible.
            if (!frmRecording.IsHandleCreated)
            {
                frmRecording.Show();
                frmRecording.Hide();
            }

            // A true result means recording is now on and the button turns bold; false means it
            // stopped.
            if (frmRecording.funcToggleRecord())  //Stop and Save
            {
                button1.Font = new Font(button1.Font.Name, button1.Font.Size, FontStyle.Bold);
            }
            else  //Stopped
            {
                button1.Font = new Font(button1.Font.Name, button1.Font.Size, FontStyle.Regular);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 abtBox = new AboutBox1();
            abtBox.setDescription = "Model: " + strModel + "\r\nSerial Number: " + txtSerialNo + "\r\nFirmware: " + txtFWVer + "\r\n\r\nBeta Kill Date: " + dtKillDate.ToString("dd MMM yyyy");
            abtBox.ShowDialog();
        }

        private void viewLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sDataFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData); //Get ALL Users DataFolder

            // The log folder under common application data is created first, so a missing folder
            // is not the cause of a Process.Start failure.
            Directory.CreateDirectory(sDataFolder + "\\DV1-Control");  //Create Folder if not exist
            // Mono cannot shell-open a plain file, so there the log is shown with xmessage.
            if (booMono) Process.Start("xmessage", "-file \"" + (sDataFolder + "\\DV1-Control\\logfile.txt").Replace('\\', '/') + "\"");
            else Process.Start(sDataFolder + "\\DV1-Control\\logfile.txt");

        }

        private void cmbBankPass_SelectedIndexChanged(object sender, EventArgs e)
        {
            gridPassFreqs.Rows.Clear();

            string strCommand;
            // The first two characters of the selected item are taken as the bank number.
            strCommand = "PR" + cmbBankPass.SelectedItem.ToString().Substring(0, 2) + "\r";  // load bank
            AddSendCommand(strCommand);

        }
    }
}
