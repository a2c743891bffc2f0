using System;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace DV1_Control
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Values match the GetDeviceCaps indices for vertical resolution.
        /// </summary>
        public enum DeviceCap
        {
            VERTRES = 10,
            DESKTOPVERTRES = 117
        }


        private delegate void SetTextCallback(string text);

        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        public bool booDebugOn = false;
        public bool booScopeRunning = false;
        public bool booProgSearchRunning = false;
        public bool booMemSearchRunning = false;
        public bool booNoFreqLookup = false;
        public bool busyflag = false;
        private bool booScannerOn = false;
        private bool booRxStable = false;
        private bool booInReg = false;
        private bool booWaiting20Ret = false;
        private bool booNeedExit = false;
        private bool booInBusy = false;
        private bool booInProcessList = false;
        private bool booInMemMode = false;
        private bool booDebugLog = false;
        private bool booClockUpd = false;
        private bool booCTCSSOFF = false;
        private bool booDCSOFF = false;
        private bool booInsearch = false;
        private bool booMemValid = false;
        private bool booNeedSQLUpd = false;
        private bool booProgSearchDisplayed = false;
        private bool booProgSearchValid = false;
        private bool booScanBankLinkChg = false;
        private bool digitalflag = false;
        private bool tetraflag = false;
        private bool sqlMonitor = false;
        private bool scopemode = false;
        private string strModel = "";
        private string strSqlMode = "";
        private string strsearchhold = "";
        private string strsearchdelay = "";
        private int intCurMemBank = 0;
        private int intStableCount = 0;
        private string searchstep = "";
        private double dtLastMemUpd = 0;
        private Thread SendSerial;
        // Mono never raises SerialPort.DataReceived, so the sender thread reads the port there.
        internal static readonly bool booMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Mono validates every child when the window closes, which would rename the bank from
        /// txtBankName and keep the close waiting for it; there closing validates nothing.
        /// </summary>
        public override bool ValidateChildren()
        {
            return booMono || base.ValidateChildren();
        }

        /// <summary>
        /// Mono's Application.Exit, which the exception dialog's Abort calls, raises FormClosing
        /// while it holds the open-forms lock, and Environment.Exit in Form1_FormClosing takes about
        /// 40 s to end the process from there. There the window is closed from the message loop
        /// instead, as a user's close is.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (booMono && e.CloseReason == CloseReason.ApplicationExitCall)
            {
                e.Cancel = true;
                BeginInvoke((MethodInvoker)Close);
            }
            else
            {
                base.OnFormClosing(e);
            }
        }

        /// <summary>
        /// Mono's DataGridView keeps a cell's ToolTipText but never shows it, so there the text the
        /// window's own CellMouseEnter put in the hovered cell is shown by a plain tooltip.
        /// </summary>
        internal static void funcShowCellTips(DataGridView grid)
        {
            if (booMono)
            {
                ToolTip tipCell = new ToolTip();
                grid.CellMouseEnter += (sender, e) =>
                {
                    if (e.RowIndex != -1 && e.ColumnIndex != -1 && grid[e.ColumnIndex, e.RowIndex].ToolTipText.Length > 0)
                    {
                        tipCell.Show(grid[e.ColumnIndex, e.RowIndex].ToolTipText, grid, grid.PointToClient(Cursor.Position) + new Size(0, 20));
                    }
                };
                grid.CellMouseLeave += (sender, e) => tipCell.Hide(grid);
            }
        }

        /// <summary>
        /// Appends a command to the send queue. Only appends, under the queue's lock, because the
        /// sender thread takes the lock to read the head and again to remove it, and sends between.
        /// </summary>
        public void AddSendCommand(string command, bool wait2030 = false, int waitafter = 0, bool memmanager = false)
        {
            lock (sendCommands)
            {
                sendCommands.Add(new SendClass { command = command, wait2030 = wait2030, waitafter = waitafter, memmanager = memmanager });
            }
        }

        public int CountSendCommands()
        {
            return sendCommands.Count;
        }

        public int CountMemManagerSends()
        {
            lock (sendCommands)
            {
                return sendCommands.Count(s => s != null && s.memmanager);
            }
        }

        /// <summary>
        /// The PnP device id of the USB device whose name carries "(COMn)", or null when none is
        /// found.
        /// </summary>
        private string FindUSBPortForSerialPort(int portNumber)
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption LIKE '%(COM" + portNumber + ")%'"))
                {
                    foreach (ManagementObject device in searcher.Get())
                    {
                        return device["PNPDeviceID"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedF.SharedFuncs.AddToLog(ex.Message + " - FindUSBPortForSerialPort");
            }
            return null;
        }

        /// <summary>
        /// Disables then enables the device, which resets the USB port behind it.
        /// </summary>
        private bool ResetUSBPort(string usbport)
        {
            try
            {
                using (var device = new ManagementObject("Win32_PnPEntity.DeviceID='" + usbport.Replace("\\", "\\\\") + "'"))
                {
                    device.InvokeMethod("Disable", null);
                    Thread.Sleep(1000);
                    device.InvokeMethod("Enable", null);
                }
                return true;
            }
            catch (Exception ex)
            {
                SharedF.SharedFuncs.AddToLog(ex.Message + " - ResetUSBPort");
                return false;
            }
        }

        private void Form_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!labCursortuning.Visible) return;
            // Wheel up tunes up (ZK), wheel down tunes down (ZJ), as the arrow keys do.
            AddSendCommand((e.Delta > 0 ? "ZK" : "ZJ") + "\r", false, 0, false);
            AddSendCommand("RX" + "\r", false, 0, false);
        }

        /// <summary>
        /// Left button tunes down and right button tunes up, repeating at the trackMouseSpeed rate
        /// until the button is released.
        /// </summary>
        private void MouseImage_MouseDown(object sender, MouseEventArgs e)
        {
            string strMessage;
            if (e.Button == MouseButtons.Left)
            {
                strMessage = "ZJ" + "\r";
                MouseImage.Image = Properties.Resources.mouse_clear_selleftbut;
            }
            else if (e.Button == MouseButtons.Right)
            {
                strMessage = "ZK" + "\r";
                MouseImage.Image = Properties.Resources.mouse_clear_selrightbut;
            }
            else
            {
                return;
            }
            booStopMouseTune = false;
            int intWait = 1100 - trackMouseSpeed.Value * 100;
            new Thread(() =>
            {
                while (!booStopMouseTune)
                {
                    AddSendCommand(strMessage, false, 0, false);
                    AddSendCommand("RX" + "\r", false, 0, false);
                    Thread.Sleep(intWait);
                }
            }) { IsBackground = true }.Start();
        }

        private void MouseImage_MouseUp(object sender, MouseEventArgs e)
        {
            booStopMouseTune = true;
            MouseImage.Image = Properties.Resources.mouse_clear;
        }

        private void timerClock_Tick(object sender, EventArgs e)
        {
            booClockUpd = true;
        }

        /// <summary>
        /// Shows the CTCSS and DCS state on the status strip button.
        /// </summary>
        private void funcUpdateToolText()
        {
            string strCTCSS;
            if (toolCTCSSOFF.Checked)
            {
                strCTCSS = "Off";
            }
            else if (toolCTCSSSEARCH.Checked)
            {
                strCTCSS = "Search";
            }
            else
            {
                strCTCSS = txtLIVECTCSS + "Hz";
            }
            string strDCS;
            if (toolDCSOFF.Checked)
            {
                strDCS = "Off";
            }
            else if (toolDCSSEARCH.Checked)
            {
                strDCS = "Search";
            }
            else
            {
                strDCS = txtLIVEDCS;
            }
            butTSCTCSS.Text = "CTCSS: " + strCTCSS + "  DCS: " + strDCS;
        }

        private void gridMemories_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Cursor tuning is off while a memory cell has focus, so arrow keys move in the grid.
            labCursortuning.Visible = false;
        }

        /// <summary>
        /// Rebuilds the search bank link from the checked banks and sends it as one SG command, as
        /// Listbanksscan_ItemChecked does with MG for the scan banks.
        /// </summary>
        private void listBanks_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (cmbSearchBankLinks.SelectedIndex == -1) return;

            string strBankMask = "";
            for (int i = 0; i < listBanks.Items.Count; i++)
            {
                if (listBanks.Items[i].Checked == true)
                {
                    strBankMask = strBankMask + listBanks.Items[i].Tag;
                }
            }
            if (strBankMask.Trim().Length == 0) return;

            string strMessage = "SG" + cmbSearchBankLinks.SelectedIndex.ToString().PadLeft(2, '0') + " DL" + (Convert.ToDecimal(txtHangForLinkSearch.Text, new System.Globalization.CultureInfo("en")) * 10).ToString("0").PadLeft(2, '0') + " FR" + txtHoldForLinkSearch.Text.Trim() + " BK" + strBankMask + "\r";
            AddSendCommand(strMessage, true, 0, false);
        }

        /// <summary>
        /// Choosing a link group clears the ticks and asks the radio for that group; the 20SG /
        /// 20MG reply ticks its banks again.
        /// </summary>
        private void cmbSearchBankLinks_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBanks.ItemChecked -= listBanks_ItemChecked;
            foreach (ListViewItem item in listBanks.Items) item.Checked = false;
            listBanks.ItemChecked += listBanks_ItemChecked;
            AddSendCommand("SG" + cmbSearchBankLinks.SelectedIndex.ToString().PadLeft(2, '0') + "\r");
        }

        private void cmbScanBankLinks_SelectedIndexChanged(object sender, EventArgs e)
        {
            listbanksscan.ItemChecked -= Listbanksscan_ItemChecked;
            foreach (ListViewItem item in listbanksscan.Items) item.Checked = false;
            listbanksscan.ItemChecked += Listbanksscan_ItemChecked;
            AddSendCommand("MG" + cmbScanBankLinks.SelectedIndex.ToString().PadLeft(2, '0') + "\r");
        }

        /// <summary>
        /// Sets tone squelch and asks for it back, so the menu follows the radio. CTCSS: CI0 turns
        /// it off, CI1 on, then CN99 searches and CNnn selects code nn. DCS: DI0 / DI1, then DS999
        /// or DSnnn. With no code only the switch is sent.
        /// </summary>
        private void funcSetTone(string strSwitch, string strOn, string strCodeCmd, string strCode)
        {
            AddSendCommand(strSwitch + strOn + "\r");
            if (strCode != null) AddSendCommand(strCodeCmd + strCode + "\r");
            AddSendCommand(strSwitch + "\r");
            AddSendCommand(strCodeCmd + "\r");
        }

        private void toolCTCSSOFF_Click(object sender, EventArgs e)
        {
            funcSetTone("CI", "0", "CN", null);
        }

        private void toolCTCSSSEARCH_Click(object sender, EventArgs e)
        {
            funcSetTone("CI", "1", "CN", "99");
        }

        private void toolCTCSSSELECT_Click(object sender, EventArgs e)
        {
            toolCTCSSLIST_SelectedIndexChanged(sender, e);
        }

        private void toolCTCSSLIST_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (toolCTCSSLIST.ComboBox.SelectedValue == null) return;
            funcSetTone("CI", "1", "CN", toolCTCSSLIST.ComboBox.SelectedValue.ToString());
        }

        private void toolDCSOFF_Click(object sender, EventArgs e)
        {
            funcSetTone("DI", "0", "DS", null);
        }

        private void toolDCSSEARCH_Click(object sender, EventArgs e)
        {
            funcSetTone("DI", "1", "DS", "999");
        }

        private void toolDCSSELECT_Click(object sender, EventArgs e)
        {
            ToolDCSList_SelectedIndexChanged(sender, e);
        }

        private void ToolDCSList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (toolDCSList.ComboBox.SelectedValue == null) return;
            funcSetTone("DI", "1", "DS", toolDCSList.ComboBox.SelectedValue.ToString());
        }

        private void butMemMan_Click(object sender, EventArgs e)
        {
            frmMemMan.Show();
        }
    }
}
