/*
 * Turns the main window's keyboard and control events into text commands for the radio, each
 * ending in a carriage return and handed to AddSendCommand. The arrow keys tune only while
 * labCursortuning is visible. Most handlers hand control back to that mode by showing the label
 * and focusing dummyCombo, and typing in text boxes or grid editors hides it. Edits in the
 * search-bank and memory grids are checked and then written to the radio as SE and MX commands,
 * and the search grid also refreshes listBanks. The class also opens the serial port and handles
 * shutdown, which is held back by flags such as booScopeRunning, unsaved memory rows and pending
 * sends.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using System.Management;
using System.IO.Ports;
using System.Threading;
using System.Linq;
using System.Globalization;
using Microsoft.Win32;
using NAudio.Wave;
using GMap.NET.MapProviders;
using GMap.NET;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms;
using System.Runtime.Serialization.Json;
using System.Reflection.Emit;
using System.ComponentModel.Design;
using System.Windows.Forms.DataVisualization.Charting;
using SharedF;
using NAudio.Wave.Compression;
using System.Net.Http;


namespace DV1_Control
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds the scan-link command whenever a bank is ticked or unticked. The command
        /// carries the selected link slot, hang time, hold value and a mask built from the checked
        /// banks. Nothing is sent until a link slot is chosen and at least one bank is checked.
        /// </summary>
        private void Listbanksscan_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            string strBankMask;
            string strMessage;

            // With no link slot chosen there is no slot number to put after MG, so the handler
            // stops here.
            if (cmbScanBankLinks.SelectedIndex == -1) return;

            strBankMask = "";
            // Walks every item in list order and joins the Tag of each checked one with no
            // separator. For example, checked items tagged "01" and "04" give the mask "0104".
            for (int i = 0; i < listbanksscan.Items.Count - 1 + 1; i++)
            {
                if (listbanksscan.Items[i].Checked == true)
                {
                    strBankMask = strBankMask + listbanksscan.Items[i].Tag;
                }
            }

            // Unticking the last bank leaves an empty mask, and then no command is sent.
            if (strBankMask.Trim().Length == 0) return;

            // Records that the scan-link settings have changed since they were last read.
            booScanBankLinkChg = true;

            // The hang time is entered in seconds and sent in whole tenths. For example, "2.5"
            // gives 25, and "0.5" gives 5, padded to "05". The en culture keeps the decimal point
            // parsing the same on any locale.
            strMessage = "MG" + cmbScanBankLinks.SelectedIndex.ToString().PadLeft(2, '0') + " DL" + (Convert.ToDecimal(txtHangForLinkScan.Text, new CultureInfo("en")) * 10).ToString("0").PadLeft(2, '0') + " FR" + txtHoldForLinkScan.Text.Trim() + " BK" + strBankMask + "\r";

            // A full command for slot 3, hang "2.5", hold "5" and mask "0104" reads "MG03 DL25 FR5
            // BK0104" followed by a carriage return.
            AddSendCommand(strMessage, true, 0, false);


        }
        /// <summary>
        /// Returning false for Escape and the four arrow keys skips the base dialog-key handling.
        /// That handling would move focus between controls on arrows or act as the cancel key on
        /// Escape, so these keys stay available to Form1_KeyDown.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Escape:
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:

                    return false;

                default:
                    return base.ProcessDialogKey(keyData);
            }
        }
        /// <summary>
        /// Form-level key handler. Escape and Return put the form back into arrow-key tuning mode.
        /// Focus on a text entry field or a grid editor turns that mode off. While the mode is on,
        /// each arrow key queues a tuning command, throttled to one every 250 ms.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Escape")
            {
                // While the direct-frequency box has focus, Escape is left to txtNewfreq_KeyDown,
                // which clears and hides the box.
                if (txtNewfreq.Focused == true)
                {
                    return;
                }


                labCursortuning.Visible = true;
                dummyCombo.Focus();
            }

            // Return always ends in tuning mode and stops here, so it never reaches the arrow
            // handling below.
            if (e.KeyCode == Keys.Return)
            {
                dummyCombo.Focus();
                labCursortuning.Visible = true;

                return;
            }

            // Typing in any of these named fields would otherwise retune the radio on each arrow
            // key. Hiding the label turns tuning mode off until Escape, Return or a button brings
            // it back.
            if (
                this.ActiveControl.Name == "txtHoldForLinkScan" ||
                this.ActiveControl.Name == "txtHangForLinkScan" ||
                this.ActiveControl.Name == "txtHoldForLinkSearch" ||
                this.ActiveControl.Name == "txtHangForLinkSearch" ||
                this.ActiveControl.Name == "txtNewfreq" ||
                this.ActiveControl.Name == "txtScanHold" ||
                this.ActiveControl.Name == "txtHoldForSearch" ||
                this.ActiveControl.Name == "txtBankName" ||
                this.ActiveControl.Name == "textHangForSearch")

            {
                labCursortuning.Visible = false;
            }

            if (this.ActiveControl.Name == "cmbBankPass") // this stops keycode messing sel of Banl piority
            {
                // Up and Down change the selection in this combo, so they are kept from tuning the
                // radio.
                if ((e.KeyCode.ToString() == "Up") || (e.KeyCode.ToString() == "Down"))
                {
                    return;

                }
            }

            // A cell being edited in any DataGridView also turns tuning mode off, for the same
            // reason as the named text boxes.
            if (this.ActiveControl.GetType().ToString() == "System.Windows.Forms.DataGridViewTextBoxEditingControl")
            {
                labCursortuning.Visible = false;
            }


            if (labCursortuning.Visible == true)
            {
                if (e.KeyCode.ToString() == "Left")
                {
                    // Key repeats closer than 250 ms apart are ignored so a held key does not
                    // flood the send queue. The time base is time of day, so the gap is taken
                    // as a size, which keeps keys working after midnight.
                    if (Math.Abs(DateTime.Now.TimeOfDay.TotalMilliseconds - doubleLastKeyTimemSecs) > 250)
                    {

                        // Any manual tuning step ends the log window's VFO search mode first.
                        if (frmActiveLog.VFOSearchMode)
                        {
                            frmActiveLog.VFOSearchMode = false;
                        }
                        // Left sends ZJ and then RX. The Right key and butDown_Click/button4_Click
                        // use the same ZJ or ZK followed by RX pair.
                        string strMessage = "ZJ" + "\r";
                        AddSendCommand(strMessage, false, 0, false);

                        strMessage = "RX" + "\r";
                        AddSendCommand(strMessage, false, 0, false);

                        // The stamp is written only when a command was actually queued, so
                        // held-down repeats are measured from the last accepted press.
                        doubleLastKeyTimemSecs = DateTime.Now.TimeOfDay.TotalMilliseconds;

                    }
                }

                if (e.KeyCode.ToString() == "Right")
                {
                    // All four arrow keys share doubleLastKeyTimemSecs. A Left press followed by
                    // Up 200 ms later therefore drops the Up as well.
                    if (Math.Abs(DateTime.Now.TimeOfDay.TotalMilliseconds - doubleLastKeyTimemSecs) > 250)
                    {
                        if (frmActiveLog.VFOSearchMode)
                        {
                            frmActiveLog.VFOSearchMode = false;
                        }

                        string strMessage = "ZK" + "\r";
                        AddSendCommand(strMessage, false, 0, false);

                        strMessage = "RX" + "\r";
                        AddSendCommand(strMessage, false, 0, false);

                        doubleLastKeyTimemSecs = DateTime.Now.TimeOfDay.TotalMilliseconds;
                    }
                }

                if (e.KeyCode.ToString() == "Up")
                {
                    if (Math.Abs(DateTime.Now.TimeOfDay.TotalMilliseconds - doubleLastKeyTimemSecs) > 250)
                    {
                        if (frmActiveLog.VFOSearchMode)
                        {
                            frmActiveLog.VFOSearchMode = false;
                        }

                        // Up reads the displayed frequency with the en culture and adds one whole
                        // unit. A display of 145.50000 is sent as RF with the value 146.50000, and
                        // Down subtracts in the same way.
                        string strMessage = "RF" + (Convert.ToDecimal(freqDisplay.Text, new CultureInfo("en"))+ decimal.One).ToString() + "\r";
                        AddSendCommand(strMessage, false, 0, false);
                        strMessage = "RX" + "\r";
                        AddSendCommand(strMessage, false, 0, false);

                        doubleLastKeyTimemSecs = DateTime.Now.TimeOfDay.TotalMilliseconds;
                    }
                }

                if (e.KeyCode.ToString() == "Down")
                {
                    if (Math.Abs(DateTime.Now.TimeOfDay.TotalMilliseconds - doubleLastKeyTimemSecs) > 250)
                    {
                        if (frmActiveLog.VFOSearchMode)
                        {
                            frmActiveLog.VFOSearchMode = false;
                        }

                        string strMessage = "RF" + (Convert.ToDecimal(freqDisplay.Text, new CultureInfo("en")) - decimal.One).ToString() + "\r";
                        AddSendCommand(strMessage, false, 0, false);
                        strMessage = "RX" + "\r";
                        AddSendCommand(strMessage, false, 0, false);

                        doubleLastKeyTimemSecs = DateTime.Now.TimeOfDay.TotalMilliseconds;
                    }

                }
                // Only in tuning mode is the key kept from reaching the focused control, so
                // dummyCombo never acts on arrow presses.
                e.SuppressKeyPress = true;

            }


        }

        private void Form1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        /// <summary>
        /// Switches to VFO A, then sends RX. It also stops the program-search flag and returns to
        /// tuning mode. booNeedSQLUpd is raised so the squelch is updated again after the switch.
        /// </summary>
        private void selectvfoa_Click(object sender, EventArgs e)
        {
            booNeedSQLUpd = true;

            string strMessage;
            strMessage = "VFA" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            strMessage = "RX" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            if (booProgSearchRunning == true) booProgSearchRunning = false;
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        /// <summary>
        /// Same sequence as selectvfoa_Click, but with VFB.
        /// </summary>
        private void selectvfob_Click(object sender, EventArgs e)
        {
            booNeedSQLUpd = true;

            string strMessage;
            strMessage = "VFB" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            strMessage = "RX" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            if (booProgSearchRunning == true) booProgSearchRunning = false;
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        /// <summary>
        /// Sets the mode to MD0F0 and then sends IF3 in a second command, so FM always starts on
        /// that filter.
        /// </summary>
        private void butFM_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "MD0F0" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            strMessage = "IF3" + "\r"; // narrow FMN
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        private void butAuto_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "MD000" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        /// <summary>
        /// AM and SAH also reset butWFM to the default system colour, which clears any highlight it
        /// had.
        /// </summary>
        private void butAM_Click(object sender, EventArgs e)
        {
            butWFM.BackColor = default;
            butWFM.UseVisualStyleBackColor = true;
            string strMessage;
            strMessage = "MD0F1" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        private void butSAH_Click(object sender, EventArgs e)
        {
            butWFM.BackColor = default;
            butWFM.UseVisualStyleBackColor = true;
            string strMessage;
            strMessage = "MD0F2" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        private void butSAL_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "MD0F3" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        private void butUSB_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "MD0F4" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        private void butLSB_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "MD0F5" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        private void butCW_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "MD0F6" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        /// <summary>
        /// The digital-mode buttons each send one fixed MD code and return to tuning mode. Unlike
        /// the analogue buttons they send no filter command.
        /// </summary>
        private void butDstar_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "MD110" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        private void butYAESU_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "MD220" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        private void butDMR_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "MD770" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        private void butAlinco_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "MD330" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        private void butP25_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "MD550" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        private void butDpmr_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "MD660" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        private void butNxdn_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "MD440" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void freqDisplay_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Places the frequency entry box directly over the display and focuses it. Because a text
        /// box now has focus, Form1_KeyDown will hide the tuning label.
        /// </summary>
        private void freqDisplay_Click(object sender, EventArgs e)
        {
            txtNewfreq.Left = freqDisplay.Left;
            txtNewfreq.Top = freqDisplay.Top;
            txtNewfreq.Visible = true;
            txtNewfreq.Focus();
        }

        private void txtNewfreq_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Escape abandons the entry. Return sends it as an RF command, then hides the box and
        /// restores tuning mode.
        /// </summary>
        private void txtNewfreq_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Escape")
            {
                txtNewfreq.Text = "";
                txtNewfreq.Visible = false;
                labCursortuning.Visible = true;
            }

            if (e.KeyCode == Keys.Return)
            {
                // A whole number gains a fixed fraction: "145" is sent as "145.00000". Any entry
                // that already has a point, such as "145.5", is sent as typed.
                if (txtNewfreq.Text.IndexOf('.') < 0)
                {
                    txtNewfreq.Text = txtNewfreq.Text.Trim() + ".00000";
                }

                string strMessage = "RF" + txtNewfreq.Text.Trim() + "\r";

                AddSendCommand(strMessage, false, 0, false);
                txtNewfreq.Visible = false;
                dummyCombo.Focus();
                labCursortuning.Visible = true;
                txtNewfreq.Text = "";

                labCursortuning.Visible = true;
            }
        }

        /// <summary>
        /// FM with the IF0 filter. This is the same MD0F0 mode as butFM_Click, but with the widest
        /// index instead of IF3.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "MD0F0" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            strMessage = "IF0" + "\r";
            AddSendCommand(strMessage, false, 0, false);
        }

        /// <summary>
        /// The width buttons send only an IF index from 0 to 4 and change no mode. Several buttons
        /// share an index, for example but15k and but3k8 both send IF3.
        /// </summary>
        private void but6k_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "IF4" + "\r";
            AddSendCommand(strMessage, false, 0, false);
        }

        private void but15k_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "IF3" + "\r";
            AddSendCommand(strMessage, false, 0, false);
        }

        private void but30k_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "IF2" + "\r";
            AddSendCommand(strMessage, false, 0, false);
        }

        private void but100k_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "IF1" + "\r";
            AddSendCommand(strMessage, false, 0, false);
        }

        private void but200k_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "IF0" + "\r";
            AddSendCommand(strMessage, false, 0, false);
        }

        private void but3k8_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "IF3" + "\r";
            AddSendCommand(strMessage, false, 0, false);
        }

        private void but5k5_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "IF2" + "\r";
            AddSendCommand(strMessage, false, 0, false);
        }

        private void but8k_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "IF1" + "\r";
            AddSendCommand(strMessage, false, 0, false);
        }

        private void but15kam_Click(object sender, EventArgs e)
        {
            string strMessage;
            strMessage = "IF0" + "\r";
            AddSendCommand(strMessage, false, 0, false);
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On-screen equivalent of the Left arrow: ZJ then RX. Unlike the key, it has no 250 ms
        /// throttle.
        /// </summary>
        private void butDown_Click(object sender, EventArgs e)
        {
            if (frmActiveLog.VFOSearchMode)
            {
                frmActiveLog.VFOSearchMode = false;
            }
            string strMessage = "ZJ" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            strMessage = "RX" + "\r";
            AddSendCommand(strMessage, false, 0, false);

            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        /// <summary>
        /// On-screen equivalent of the Right arrow: ZK then RX.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (frmActiveLog.VFOSearchMode)
            {
                frmActiveLog.VFOSearchMode = false;
            }

            string strMessage = "ZK" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            strMessage = "RX" + "\r";
            AddSendCommand(strMessage, false, 0, false);

            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        /// <summary>
        /// Toggles the program-search panel by widening the form to 920 or narrowing it back to
        /// 430. FormClosing checks for the 430 width when it places its message. It does nothing
        /// until booRxStable is set.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (!booRxStable) return;

            string strMessage;

            if (!booInsearch)
            {
                // Sends bare FR and DL commands before the panel is shown.
                strMessage = "FR" + "\r";
                AddSendCommand(strMessage, false, 0, false);
                strMessage = "DL" + "\r";
                AddSendCommand(strMessage, false, 0, false);

                tabMems.SelectTab("ProgSearch");
                this.Width = 920;
                booInsearch = true;
                // Moves the grid's current cell to column 5 of the first row.
                gridSeachbank.CurrentCell = gridSeachbank[5, 0];
                button5.BackColor = Color.Yellow;
                Thread.Sleep(200);
                // gridSeachbank_CellEndEdit writes edits to the radio only once this flag is set,
                // and this branch sets it last.
                booProgSearchDisplayed = true;
            }
            else
            {
                // Leaving search selects VFO A again before the form shrinks.
                strMessage = "VFA" + "\r";
                AddSendCommand(strMessage, false, 0, false);
                Thread.Sleep(250);
                this.Width = 430;
                booInsearch = false;
                button5.BackColor = default;
                button5.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// Starts a program search on the clicked row. Only clicks on a button column of a real row
        /// count, so header clicks and clicks on other cells are ignored.
        /// </summary>
        private void gridSeachbank_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string strMessage;

            if (!(((DataGridView)sender).Columns[e.ColumnIndex] is DataGridViewButtonColumn)) return;

            if (e.RowIndex < 0) return;

            if (frmActiveLog.VFOSearchMode)
            {
                frmActiveLog.VFOSearchMode = false;
            }

            // The row index becomes the two-digit bank id, so row 7 gives "07". The SS command
            // below uses the same id.
            strCurSearchBank = e.RowIndex.ToString().PadLeft(2, '0');

            // A row with no limits gives empty strings here.
            searchlowerfreq = Convert.ToString(gridSeachbank.Rows[e.RowIndex].Cells[1].Value);
            searchupperfreq = Convert.ToString(gridSeachbank.Rows[e.RowIndex].Cells[2].Value);
            // Like the limits, a blank step cell gives an empty string.
            searchstep = Convert.ToString(gridSeachbank.Rows[e.RowIndex].Cells[3].Value);


            strMessage = "SS" + e.RowIndex.ToString().Trim().PadLeft(2, '0') + "\r";
            // This is the only command in this file passed to AddSendCommand with 3000 as its
            // third argument; every other call passes 0.
            AddSendCommand(strMessage, false, 3000, false);


            // The wait message and booProgSearchRunning are set on a separate thread, and this
            // thread then sleeps 500 ms.
            new Thread(() =>
            {
                funcLabMessage("Please wait....\rScan Starting");
                booProgSearchRunning = true;
            }).Start();

            Thread.Sleep(500);
        }

        private void comboStep_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes an edited search-bank row to the radio and mirrors it into listBanks. It acts
        /// only while booProgSearchValid and booProgSearchDisplayed are both set, and never for
        /// edits in column 5.
        /// </summary>
        private void gridSeachbank_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 5)
            {
                return;
            }

            if (booProgSearchValid && booProgSearchDisplayed)
            {

                string strMode = "";
                // Maps the mode name shown in column 4 to its three-character code. A name not
                // listed leaves strMode empty, and the length check below then blocks the send.
                switch (gridSeachbank.Rows[e.RowIndex].Cells[4].Value)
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

                // An emptied step cell gets the value "012.50". A cell that is still null keeps
                // its null and fails the check below.
                if (gridSeachbank.Rows[e.RowIndex].Cells[3].Value != null && gridSeachbank.Rows[e.RowIndex].Cells[3].Value.ToString().Trim().Length == 0)
                {
                    gridSeachbank.Rows[e.RowIndex].Cells[3].Value = "012.50";
                }

                // All of title, lower, upper and step must be non-null and non-blank, and the mode
                // must have mapped. Note that these tests read the grid's CurrentRow, while the
                // command reads e.RowIndex.
                if ((gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[0].Value != null) && (gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[1].Value != null) && (gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[2].Value != null) && (gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[3].Value != null) && (gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[1].Value.ToString().Trim().Length > 0) && (gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[2].Value.ToString().Trim().Length > 0) && (gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[3].Value.ToString().Trim().Length > 0) && strMode.Trim().Length > 0 && (gridSeachbank.Rows[gridSeachbank.CurrentRow.Index].Cells[0].Value.ToString().Trim().Length > 0))
                {
                    // For row 2 with limits 0144.00000 and 0146.00000, step 012.50, FM and title
                    // "2m", the command is "SE02 SL0144.00000 SU0146.00000 ST012.50 MD0F0 TT2m"
                    // plus a carriage return.
                    string strMessage = "SE" + e.RowIndex.ToString().PadLeft(2, '0') + " SL" + gridSeachbank.Rows[e.RowIndex].Cells[1].Value + " SU" + gridSeachbank.Rows[e.RowIndex].Cells[2].Value + " ST" + gridSeachbank.Rows[e.RowIndex].Cells[3].Value + " MD" + strMode + " TT" + gridSeachbank.Rows[e.RowIndex].Cells[0].Value + "\r";
                    AddSendCommand(strMessage, true, 0, false);
                    // Stamps the time of this memory write in seconds of the day.
                    dtLastMemUpd = DateTime.Now.TimeOfDay.TotalSeconds;

                    // listBanks is indexed by row number. Placeholder items with blank text and a
                    // two-digit tag are added until the edited row's index exists, so editing row
                    // 5 into a three-item list adds items 03, 04 and 05.
                    while (listBanks.Items.Count < e.RowIndex + 1)
                    {
                        ListViewItem li = new ListViewItem();
                        li.Text = "";
                        li.Tag = listBanks.Items.Count.ToString().PadLeft(2, '0');
                        listBanks.Items.Add(li);
                    }

                    ListViewItem litem = new ListViewItem();
                    // The "####.#####" format drops trailing zeros and a bare point, so 144.00000
                    // shows as "144" and 146.5 as "146.5". The result reads like "[02] 2m (144Mhz
                    // to 146.5Mhz)".
                    litem.Text = "[" + e.RowIndex.ToString().PadLeft(2, '0') + "] " + gridSeachbank.Rows[e.RowIndex].Cells[0].Value.ToString().Trim() + " (" + (Convert.ToDecimal(gridSeachbank.Rows[e.RowIndex].Cells[1].Value, new CultureInfo("en"))).ToString("####.#####").Trim() + "Mhz to " + (Convert.ToDecimal(gridSeachbank.Rows[e.RowIndex].Cells[2].Value, new CultureInfo("en"))).ToString("####.#####").Trim() + "Mhz)";
                    litem.Tag = e.RowIndex.ToString().PadLeft(2, '0');
                    listBanks.Items[e.RowIndex] = litem;
                }

                // Rows get a two-digit header such as "02" the first time they are edited, unless
                // a header is already set.
                if ((gridSeachbank.Rows[e.RowIndex].HeaderCell.Value == null) || (gridSeachbank.Rows[e.RowIndex].HeaderCell.Value.ToString().Length == 0))
                {
                    gridSeachbank.Rows[e.RowIndex].HeaderCell.Value = e.RowIndex.ToString().PadLeft(2, '0');
                }


            }
        }

        /// <summary>
        /// Same as the VFO A and B buttons, with VFZ, but focus and the tuning label are left
        /// unchanged.
        /// </summary>
        private void selectvfoz_Click(object sender, EventArgs e)
        {
            booNeedSQLUpd = true;

            string strMessage;
            strMessage = "VFZ" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            strMessage = "RX" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            if (booProgSearchRunning == true) booProgSearchRunning = false;
        }

        /// <summary>
        /// Overlays cmbNewStep on the step display and opens its list. Picking an entry hides it
        /// again and sends ST with the chosen text.
        /// </summary>
        private void comboStep_MouseClick(object sender, MouseEventArgs e)
        {
            cmbNewStep.Left = comboStep.Left;
            cmbNewStep.Top = comboStep.Top;
            cmbNewStep.DroppedDown = true;
            cmbNewStep.Visible = true;
        }

        private void cmbNewStep_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbNewStep.Visible = false;

            string strMessage = "ST" + cmbNewStep.Text.Trim() + "\r";
            AddSendCommand(strMessage, false, 0, false);
        }

        /// <summary>
        /// Shows the log window and restores its position from the registry. A blank or zero stored
        /// value places that edge at 0.
        /// </summary>
        private void butViewlog_Click(object sender, EventArgs e)
        {
            frmActiveLog.Show();
            frmActiveLog.Top = SharedFuncs.regRead("Windows", "LogTop") != "" && Convert.ToInt32(SharedFuncs.regRead("Windows", "LogTop")) != 0 ? Convert.ToInt32(SharedFuncs.regRead("Windows", "LogTop")) : 0;
            frmActiveLog.Left = SharedFuncs.regRead("Windows", "LogLeft") != "" && Convert.ToInt32(SharedFuncs.regRead("Windows", "LogLeft")) != 0 ? Convert.ToInt32(SharedFuncs.regRead("Windows", "LogLeft")) : 0;
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void tabScanning_Selected(object sender, TabControlEventArgs e)
        {

        }

        /// <summary>
        /// Entering the memory tab selects bank 0 if no bank is chosen, which runs
        /// comboMemBank_SelectedIndexChanged to fill the grid.
        /// </summary>
        private void tabPage2_Enter(object sender, EventArgs e)
        {
            if (comboMemBank.SelectedIndex == -1)
            {
                comboMemBank.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows the chosen bank's name and points gridMemories at that bank's rows from
        /// dtaMemchans, sorted by mem.
        /// </summary>
        private void comboMemBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboMemBank.SelectedIndex == -1) return;

            // When SelectedValue is a plain value rather than a DataRowView row, it must equal the
            // index. The code below uses the index as both the dtaMembanks row number and the bank
            // key, so a mismatch is reported.
            if (comboMemBank.SelectedValue.GetType().ToString() != "System.Data.DataRowView")
            {
                if (comboMemBank.SelectedIndex != (int)comboMemBank.SelectedValue)
                {
                    MessageBox.Show("Problem with Memory Banks");
                }
            }

            txtBankName.Text = dtaMembanks.Rows[comboMemBank.SelectedIndex]["bankname"].ToString().Trim();

            BindingSource dtMemChanBindSrc = new BindingSource();
            dtMemChanBindSrc.DataSource = new DataView(dtaMemchans);
            // Index 5 gives the filter "bank = 05". Each change builds a new BindingSource over a
            // fresh DataView, and the shared table is not changed.
            dtMemChanBindSrc.Filter = "bank = " + comboMemBank.SelectedIndex.ToString().PadLeft(2, '0');
            dtMemChanBindSrc.Sort = "mem";
            gridMemories.DataSource = dtMemChanBindSrc;
        }

        public void funcNeedExit()
        {
            booNeedExit = true;
        }

        /// <summary>
        /// Saves the port name to the registry before anything else, so it is stored even if
        /// opening fails. Any open port is closed, and a non-blank name then gets a new port at
        /// 115200 baud whose incoming data goes to com_DataReceived.
        /// </summary>
        public void funcSetComPort(string strCom)
        {
            SharedFuncs.regWrite("Settings", "COMPort", strCom);
            SelectedComPort = strCom;

            if (COMport != null)
            {
                if (COMport.IsOpen)
                {
                    COMport.Close();
                }
            }

            // A null or blank name leaves the old port closed and opens nothing.
            if ((SelectedComPort != null) && (SelectedComPort.Trim().Length > 0))
            {


                COMport = new SerialPort();

                COMport.PortName = strCom;
                COMport.BaudRate = 115200;
                COMport.DataReceived += com_DataReceived;

                try
                {
                    COMport.Open();
                }
                catch (UnauthorizedAccessException ex)
                {
                    // Access, I/O and state errors are shown and written to the debug error log.
                    // The general catch below only shows a message, and every path closes the port
                    // again.
                    MessageBox.Show(ex.ToString());
                    frmDebugWindow1.funcErrorLog(Environment.NewLine + ex.ToString());
                    COMport.Close();
                }

                catch (IOException ex)
                {
                    MessageBox.Show(ex.ToString());
                    frmDebugWindow1.funcErrorLog(Environment.NewLine + ex.ToString());
                    COMport.Close();
                }

                catch (InvalidOperationException ex)
                {
                    MessageBox.Show(ex.ToString());
                    frmDebugWindow1.funcErrorLog(Environment.NewLine + ex.ToString());
                    COMport.Close();
                }

                catch
                {
                    MessageBox.Show("ERROR in Opening Serial PORT -- UnKnown ERROR");
                    COMport.Close();
                }

            }

        }

        public string funcGetComPort()
        {
            return SelectedComPort;
        }

        public bool funcIsScannerOn()
        {
            return booScannerOn;
        }

        private void Form1_Move(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refuses to close while the scope runs or any row in dtaMemchans is marked rowdirty.
        /// Otherwise it saves the window position, stops the timers and either defers the close or
        /// shuts the process down.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (booScopeRunning)
            {
                // In the narrow 430 layout the message label is moved to x = 20 before it is
                // shown.
                if (this.Width == 430)
                {
                    labMessage.Left = 20;
                }
                funcLabMessage("Please stop scope\rbefore closing program");
                e.Cancel = true;
                return;
            }

            string strMessage;

            if (dtaMemchans.Select("rowdirty = true").Count() > 0)
            {
                if (this.Width == 430)
                {
                    labMessage.Left = 20;
                }
                funcLabMessage("Please wait\rfor upload to\rRadio to complete");
                e.Cancel = true;
                return;
            }

            System.Threading.Thread.Sleep(100);
            if (this.Width == 430)
            {
                labMessage.Left = 20;
            }

            labMessage.Text = "PROGRAM CLOSING";
            labMessage.Visible = true;
            labMessage.BringToFront();

            Application.DoEvents();

            // The position is written before the checks below, so a deferred close has already
            // stored MainTop and MainLeft.
            SharedFuncs.regWrite("Windows", "MainTop", this.Top.ToString());
            SharedFuncs.regWrite("Windows", "MainLeft", this.Left.ToString());
            // The three timers are switched off and stay off even if the close is cancelled below.
            processList.Enabled = false; // disable CI-V processing
            whilebusy.Enabled = false; // turn off sequence proc
            timerClock.Enabled = false; // and clock Timer

            Thread.Sleep(600);


            labMessage.Text = "PROGRAM CLOSING";
            labMessage.Visible = true;
            labMessage.BringToFront();

            // The && binds tighter than the ||, so the close is put off when commands are still
            // queued while booMemValid is set, or whenever booInReg is set. booNeedExit is the
            // same flag funcNeedExit raises.
            if ((sendCommands.Count > 0) && booMemValid || (booInReg == true))
            {
                Thread.Sleep(50);
                Application.DoEvents();


                booNeedExit = true;
                e.Cancel = true;
            }

            // this bit to try and stop exit session closed error
            if (!(e.Cancel))
            {
                // EX is only queued, and Environment.Exit follows straight after, so it goes out
                // only if the sender thread reaches it first.
                strMessage = "EX" + "\r";
                AddSendCommand(strMessage, false, 0, false);

                //close map window


                Form MapOpen = null;

                // The map window is found by matching its type name among the open forms, and it
                // is closed only if one exists.
                FormCollection fc = System.Windows.Forms.Application.OpenForms;
                foreach (Form frm in fc)
                    if (frm.GetType().Name == typeof(MapWindow).Name)
                        MapOpen = frm;

                if (MapOpen != null)
                    MapOpen.Close();


                frmFreqInfo1.Close();
                frmDebugWindow1.Close();
                frmActiveLog.Close();
                // Environment.Exit ends the process directly after the other windows are closed.
                Environment.Exit(Environment.ExitCode);
            }
        }

        /// <summary>
        /// Writes an edited memory channel to the radio, but only when the cell text differs from
        /// txtCellPrev and the frequency cell is not blank.
        /// </summary>
        private void gridMemories_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (txtCellPrev != gridMemories[e.ColumnIndex, e.RowIndex].Value.ToString().Trim())
            {
                if (gridMemories.Rows[e.RowIndex].Cells[1].Value.ToString().Trim().Length > 0)
                {
                    // This call runs on the mode cell before the command below reads Cells[2].
                    ldMode.SetCodeForName((DataGridViewComboBoxColumn)gridMemories.Columns[2], gridMemories.Rows[e.RowIndex].Cells[2]);
                    // Mono commits the typed frequency before CellValidating rewrites the editor, so it is padded here.
                    if (e.ColumnIndex == 1) gridMemories[1, e.RowIndex].Value = Convert.ToDecimal(gridMemories[1, e.RowIndex].Value, CultureInfo.GetCultureInfo("en")).ToString("0000.00000", CultureInfo.GetCultureInfo("en"));
                    string inclstr;

                    // The include flag is "1" only when column 3 holds boolean true; false or null
                    // gives "0".
                    if (Equals(true, gridMemories.Rows[e.RowIndex].Cells[3].Value))
                    {
                        inclstr = "1";
                    }
                    else
                    {
                        inclstr = "0";
                    }

                    // A blank step gets the same "012.50" value that the search grid uses.
                    if (gridMemories.Rows[e.RowIndex].Cells[4].Value.ToString().Trim().Length == 0)
                    {
                        gridMemories.Rows[e.RowIndex].Cells[4].Value = "012.50";
                    }

                    if ((inclstr.PadLeft(1, '0').ToString().Trim().Length > 0) && (gridMemories.Rows[e.RowIndex].Cells[1].Value.ToString().Trim().Length > 0) && (gridMemories.Rows[e.RowIndex].Cells[4].Value.ToString().Trim().Length > 0) && (gridMemories.Rows[e.RowIndex].Cells[2].Value.ToString().Trim().Length > 0) && (gridMemories.Rows[e.RowIndex].Cells[0].Value.ToString().Trim().Length > 0))
                    {
                        // Bank and row are each padded to two digits, so bank 1 row 3 gives
                        // "MX0103". The command then adds MP with the flag, RF with the frequency,
                        // ST with the step, MD0 followed by the mode cell's value, and TT with the
                        // title.
                        string strMessage = "MX" + comboMemBank.SelectedIndex.ToString().PadLeft(2, '0') + e.RowIndex.ToString().PadLeft(2, '0') + " MP" + inclstr.PadLeft(1, '0') + " RF" + gridMemories.Rows[e.RowIndex].Cells[1].Value.ToString().Trim() + " ST" + gridMemories.Rows[e.RowIndex].Cells[4].Value.ToString().Trim() + " MD0" + gridMemories.Rows[e.RowIndex].Cells[2].Value + " TT" + gridMemories.Rows[e.RowIndex].Cells[0].Value.ToString().Trim() + "\r";
                        AddSendCommand(strMessage, true, 0, false);
                        dtLastMemUpd = DateTime.Now.TimeOfDay.TotalSeconds;
                    }
                }
            }
        }

        private void butTetratc_Click(object sender, EventArgs e)
        {
            string strMessage;

            strMessage = "MD990" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        private void butTetradc_Click(object sender, EventArgs e)
        {
            string strMessage;

            strMessage = "MD880" + "\r";
            AddSendCommand(strMessage, false, 0, false);
            labCursortuning.Visible = true;
            dummyCombo.Focus();
        }

        private void butHoldSearch_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends FR00 when checked and FR05 when cleared.
        /// </summary>
        private void chkHoldOnBusy_CheckStateChanged(object sender, EventArgs e)
        {
            string strMessage;
            if (chkHoldOnBusy.Checked)
            {
                strMessage = "FR00" + "\r";
                AddSendCommand(strMessage, false, 0, false);
            }
            else
            {
                strMessage = "FR05" + "\r";
                AddSendCommand(strMessage, false, 0, false);
            }
        }

        /// <summary>
        /// Sends the same FR00 or FR05 followed by a bare FR. Checking the box also disables the
        /// search hold field.
        /// </summary>
        private void chkHoldOnBusy_CheckedChanged(object sender, EventArgs e)
        {
            string strMessage;
            if (chkHoldOnBusy.Checked)
            {
                strMessage = "FR00" + "\r";
                AddSendCommand(strMessage, false, 0, false);
                strMessage = "FR" + "\r";
                AddSendCommand(strMessage, false, 0, false);
                txtHoldForSearch.Enabled = false;
            }
            else
            {
                strMessage = "FR05" + "\r";
                AddSendCommand(strMessage, false, 0, false);
                strMessage = "FR" + "\r";
                AddSendCommand(strMessage, false, 0, false);
                txtHoldForSearch.Enabled = true;
            }
            // The handler is detached while chkHoldBusyMem is set to match, so mirroring the state
            // does not run chkHoldBusyMem_CheckedChanged.
            chkHoldBusyMem.CheckedChanged -= chkHoldBusyMem_CheckedChanged;
            chkHoldBusyMem.Checked = chkHoldOnBusy.Checked;
            chkHoldBusyMem.CheckedChanged += chkHoldBusyMem_CheckedChanged;
        }

        private void sigtxt_TextChanged(object sender, EventArgs e)
        {
        }

        private void gridSeachbank_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
        }
    }
}
