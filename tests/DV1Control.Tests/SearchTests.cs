/*
 * Drives the main form's search-bank, scan-bank, link-group and frequency-scope features and
 * checks the results. Each test feeds radio reply lines and calls event handlers by name, then
 * checks grid cells, list texts, labels and the commands left queued for sending. Each test builds
 * its own form with Radio.NewForm, so nothing carries over except through the Setting values that
 * LoadScope holds while the scope loads. The three constants are search-bank replies for banks 00,
 * 01 and 02. Many tests clear the queue before the step under test, so only that step's commands
 * are compared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DV1_Control;
using Xunit;

namespace DV1Control.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Bank 00 in mode MD0F1, which the mode test shows is how AM is written, running 118 to
        /// 136.975 with an 8.33 step.
        /// </summary>
        const string Air = "20SE00 SL0118.00000 SU0136.97500 ST008.33 MD0F1 TTAIR BAND";
        const string TwoM = "20SE01 SL0144.00000 SU0146.00000 ST012.50 MD0F0 TT2M      ";
        /// <summary>
        /// Bank 02. The first test shows that the number after SE picks both the grid row and the
        /// [02] in the list text.
        /// </summary>
        const string Pmr = "20SE02 SL0446.00625 SU0446.19375 ST012.50 MD0F0 TTPMR446  ";

        [Fact]
        public void SearchBankReplyFillsItsGridRowLinkListAndScopeTable()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, Pmr);
            // Row 2 matches bank 02. No other bank is fed, so rows 0 and 1 play no part.
            var row = Radio.Get<DataGridView>(form, "gridSeachbank").Rows[2];
            // Columns 0 to 4 hold name, lower limit, upper limit, step and mode. The limits keep
            // their leading zero here, and MD0F0 shows as FM.
            Assert.Equal(new object[] { "PMR446", "0446.00625", "0446.19375", "012.50", "FM" }, Enumerable.Range(0, 5).Select(column => row.Cells[column].Value));
            Assert.Equal("[02] PMR446 (446.00625Mhz to 446.19375Mhz)", Radio.Get<ListView>(form, "listBanks").Items[0].Text);
            // This is the only scope row, because only one bank was fed. Its limits lose the
            // leading zero while the step keeps it as sent.
            var scope = Radio.Get<FreqScope>(form, "frmFreqScope").dtSearch.Rows[0];
            Assert.Equal(new object[] { "446.00625", "446.19375", "012.50" }, new[] { scope["Fromnum"], scope["Tonum"], scope["Stepnum"] });
        }

        /// <summary>
        /// Only the first case writes. A blank name, the mode WFM, or banks not yet read each leave
        /// the queue empty. The expected command drops the 20 prefix and ends in a carriage return.
        /// </summary>
        [Theory]
        [InlineData("MARINE", "FM", true, "SE03 SL0156.00000 SU0162.02500 ST025.00 MD0F0 TTMARINE\r")]
        [InlineData("", "FM", true, null)]
        [InlineData("MARINE", "WFM", true, null)]
        [InlineData("MARINE", "FM", false, null)]
        public void EditedSearchRowIsWrittenOnlyWhenComplete(string name, string mode, bool banksRead, string sent)
        {
            var form = Radio.NewForm();
            // Set straight from banksRead, so the expected write depends on this flag alone, with
            // the displayed flag held true.
            Radio.Set(form, "booProgSearchValid", banksRead);
            Radio.Set(form, "booProgSearchDisplayed", true);
            var grid = Radio.Get<DataGridView>(form, "gridSeachbank");
            object[] cells = { name, "0156.00000", "0162.02500", "025.00", mode };
            // No bank reply is fed, so row 3 exists on a fresh form and the write can only come
            // from these cells.
            for (int column = 0; column < 5; column++) grid.Rows[3].Cells[column].Value = cells[column];
            // Row 3 is made current before the end-edit handler runs, matching the row named in
            // its event args.
            grid.CurrentCell = grid[0, 3];
            Radio.Call(form, "gridSeachbank_CellEndEdit", grid, new DataGridViewCellEventArgs(0, 3));
            Assert.Equal(sent == null ? new string[0] : new[] { sent }, Radio.Queued(form));
            if (sent != null)
            {
                // Index 0 is the only queued entry in the writing case.
                Assert.True(Radio.Get<List<SendClass>>(form, "sendCommands")[0].wait2030);
                // The list text is rebuilt from the edited cells with plain numbers: 0156.00000
                // becomes 156 and 0162.02500 becomes 162.025.
                Assert.Equal("[03] MARINE (156Mhz to 162.025Mhz)", Radio.Get<ListView>(form, "listBanks").Items[3].Text);
            }
        }

        [Fact]
        public void ModePickedInTheEditorIsTheOneWritten()
        {
            var form = Radio.NewForm();
            Radio.Set(form, "booProgSearchValid", true);
            // Bank 01 gives row 1 a full entry. The queue is emptied next, so only the editor's
            // writes remain.
            Radio.Feed(form, TwoM);
            Radio.ClearQueue(form);
            var grid = Radio.Get<DataGridView>(form, "gridSeachbank");
            grid.CurrentCell = grid[4, 1];
            grid.BeginEdit(true);
            var editor = (ComboBox)grid.EditingControl;
            // Each pick queues its own write, so picking AM then FM checks that every write
            // carries the mode picked at that moment.
            editor.SelectedItem = "AM";
            editor.SelectedItem = "FM";
            // Each command is cut from the space before MD to its five-character mode field: MD0F1
            // for AM, MD0F0 for FM.
            Assert.Equal(new[] { "MD0F1", "MD0F0" }, Radio.Queued(form).Select(sent => sent.Substring(sent.IndexOf(" MD") + 1, 5)));
        }

        [Fact]
        public void SearchButtonStartsTheBankAndTheStatusNamesIt()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, Air, TwoM);
            var grid = Radio.Get<DataGridView>(form, "gridSeachbank");
            // Column 5 is the start column; clicking it on row 1 starts bank 01.
            Radio.Call(form, "gridSeachbank_CellContentClick", grid, new DataGridViewCellEventArgs(5, 1));
            var sent = Radio.Get<List<SendClass>>(form, "sendCommands").Single();
            Assert.Equal("SS01\r", sent.command);
            Assert.Equal(3000, sent.waitafter);
            // The running flag is not set at once, so the test waits up to 5000 ms for it.
            Assert.True(Radio.PumpUntil(() => form.booProgSearchRunning, 5000));
            // An SR01 status names the bank in the mode label and fills the frequency display from
            // its RF field.
            Radio.Feed(form, "20RX SR01 RF0145.50000 ST012.50 MD0F0 LM0871 TT2M          ");
            Assert.Equal("Search (01) 2M", Radio.Get<Label>(form, "labCurmode").Text);
            Assert.Equal("0145.50000", Radio.Get<Label>(form, "freqDisplay").Text);
            Assert.True(form.busyflag);
        }

        /// <summary>
        /// Each case feeds an MR or MS status before an SR status. strCurSearchBank must end as 01
        /// from SR01, so the first status must not set it.
        /// </summary>
        [Theory]
        [InlineData("20RX MR0312 RF0145.50000 ST012.50 MD0F0 LM1200 TTREPEATER GB3")]
        [InlineData("20RX MS0100 RF0118.10000 ST008.33 MD0F1 LM0731 TTTOWER       ")]
        public void MemoryStatusLeavesTheCurrentSearchBankToTheSearchStatus(string status)
        {
            var form = Radio.NewForm();
            Radio.Feed(form, status, "20RX SR01 RF0145.50000 ST012.50 MD0F0 LM0871 TT2M          ");
            Assert.Equal("01", Radio.Get<string>(form, "strCurSearchBank"));
        }

        [Fact]
        public void ScanBankStartsOnTheChosenBankAndStopRecallsTheChannelItHeldOn()
        {
            var form = Radio.NewForm();
            // Two MW replies give the memory bank combo two entries, so index 1 names bank 01.
            Radio.Feed(form, "20MW00 TTLOCAL       ", "20MW01 TTAIRBAND     ");
            var banks = Radio.Get<ComboBox>(form, "comboMemBank");
            banks.SelectedIndex = 1;
            var button = Radio.Get<Button>(form, "butScanBank");
            Radio.Call(form, "butScanBank_Click", button, EventArgs.Empty);
            // Starting a scan queues MS with the bank number, followed by FR and DL queries in
            // that order.
            Assert.Equal(new[] { "MS01\r", "FR\r", "DL\r" }, Radio.Queued(form));
            Assert.True(Radio.PumpUntil(() => form.booMemSearchRunning, 5000));
            Radio.ClearQueue(form);
            // The scan now stands on channel 00 of bank 01, which the stop below must recall.
            Radio.Feed(form, "20RX MS0100 RF0118.10000 ST008.33 MD0F1 LM0731 TTTOWER       ");
            // The expected label ends in two spaces left from the name's padding.
            Assert.Equal("Scan (01) TOWER  ", Radio.Get<Label>(form, "labCurmode").Text);
            // The second click stops the scan and turns MS0100 into MR0100. The button text
            // returns to Scan Bank.
            Radio.Call(form, "butScanBank_Click", button, EventArgs.Empty);
            Assert.Equal(new[] { "MR0100\r" }, Radio.Queued(form));
            Assert.Equal("Scan Bank", button.Text);
        }

        [Fact]
        public void SearchGroupIsAskedForTickedAndSentBack()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, Air, TwoM, Pmr);
            // Choosing group 00 in the link combo asks the radio for that group.
            Radio.Get<ComboBox>(form, "cmbSearchBankLinks").SelectedIndex = 0;
            Assert.Equal(new[] { "SG00\r" }, Radio.Queued(form));
            // BK0002 ticks banks 00 and 02. DL025 shows as 2.5 in the hang box, and FR00 ticks
            // hold-on-busy.
            Radio.Feed(form, "20SG00 DL025 FR00 BK0002");
            var list = Radio.Get<ListView>(form, "listBanks");
            Assert.Equal(new[] { true, false, true }, list.Items.Cast<ListViewItem>().Select(item => item.Checked));
            Assert.Equal("2.5", Radio.Get<TextBox>(form, "txtHangForLinkSearch").Text);
            Assert.True(Radio.Get<CheckBox>(form, "chkHoldBusySearch").Checked);
            Radio.ClearQueue(form);
            // Ticking bank 01 writes the whole group back. The hang goes out as two digits (DL25)
            // where the reply had three (DL025), FR00 is kept, and BK lists 00 01 02 in order.
            list.Items[1].Checked = true;
            Assert.Equal(new[] { "SG00 DL25 FR00 BK000102\r" }, Radio.Queued(form));
        }

        [Theory]
        [InlineData("20SG00 DL020 FR05 BK0002", new[] { 0, 2 })]
        [InlineData("20SG00 DL020 FR05 BK99", new int[0])]
        [InlineData("20SG00 DL020 FR05 BK0109", new[] { 1 })]
        public void SearchGroupReplyTicksItsBanksAndSkipsOnesNotListed(string reply, int[] ticked)
        {
            var form = Radio.NewForm();
            Radio.Feed(form, Air, TwoM, Pmr);
            Radio.Feed(form, reply);
            var list = Radio.Get<ListView>(form, "listBanks");
            Assert.Equal(ticked, list.Items.Cast<ListViewItem>().Where(item => item.Checked).Select(item => item.Index));
            Assert.Empty(Radio.Queued(form));
        }

        [Theory]
        [InlineData("2", "MG00 DL20 FR03 BK0001\r")]
        [InlineData("2.5", "MG00 DL25 FR03 BK0001\r")]
        [InlineData("0.5", "MG00 DL05 FR03 BK0001\r")]
        public void ScanGroupHangIsSentInWholeTenths(string hang, string sent)
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "20MW00 TTLOCAL       ", "20MW01 TTAIRBAND     ");
            Radio.Get<ComboBox>(form, "cmbScanBankLinks").SelectedIndex = 0;
            Radio.Get<TextBox>(form, "txtHangForLinkScan").Text = hang;
            Radio.Get<TextBox>(form, "txtHoldForLinkScan").Text = "03";
            Radio.ClearQueue(form);
            var list = Radio.Get<ListView>(form, "listbanksscan");
            list.Items[0].Checked = true;
            list.Items[1].Checked = true;
            // Ticking each box queues a group write, so only the last one lists both banks.
            Assert.Equal(sent, Radio.Queued(form).Last());
        }

        [Theory]
        [InlineData("txtHoldForSearch", "03", "FR03\r")]
        [InlineData("textHangForSearch", "01", "DL010\r")]
        [InlineData("textHangForSearch", "x", null)]
        public void HoldAndHangBoxesSendSecondsAndTenths(string box, string text, string sent)
        {
            var form = Radio.NewForm();
            Radio.ClearQueue(form);
            Radio.Get<MaskedTextBox>(form, box).Text = text;
            Assert.Equal(sent == null ? new string[0] : new[] { sent, sent.Substring(0, 2) + "\r" }, Radio.Queued(form));
        }

        [Theory]
        [InlineData("20FR00", true)]
        [InlineData("20FR05", false)]
        public void HoldReplyOfZeroMeansHoldWhileBusy(string reply, bool busy)
        {
            var form = Radio.NewForm();
            Radio.ClearQueue(form);
            Radio.Feed(form, reply);
            Assert.Equal(busy, Radio.Get<CheckBox>(form, "chkHoldOnBusy").Checked);
            Assert.Equal(busy, Radio.Get<CheckBox>(form, "chkHoldBusyMem").Checked);
            Assert.Equal(!busy, Radio.Get<MaskedTextBox>(form, "txtHoldForSearch").Enabled);
            Assert.Empty(Radio.Queued(form));
        }

        [Theory]
        [InlineData(1, "abc", true)]
        [InlineData(2, "", false)]
        [InlineData(1, "145.5", false)]
        [InlineData(3, "8.33x", true)]
        [InlineData(3, "12.5", false)]
        public void LimitAndStepCellsMustBeNumbers(int column, string text, bool refused)
        {
            var form = Radio.NewForm();
            var grid = Radio.Get<DataGridView>(form, "gridSeachbank");
            // The validating args are built by reflection, non-public constructors included, from
            // the column, row 0 and the typed text.
            var args = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { column, 0, text }, null);
            Radio.Call(form, "gridSeachbank_CellValidating", grid, args);
            // Cancel set true is how the handler refuses the edit.
            Assert.Equal(refused, args.Cancel);
        }

        [Fact]
        public void ClearedLimitCellIsLeftBlankAndNotWritten()
        {
            var form = Radio.NewForm();
            Radio.Set(form, "booProgSearchValid", true);
            Radio.Set(form, "booProgSearchDisplayed", true);
            Radio.Feed(form, TwoM);
            Radio.ClearQueue(form);
            var grid = Radio.Get<DataGridView>(form, "gridSeachbank");
            grid.CurrentCell = grid[1, 1];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "";
            // EndEdit returns true only when validation accepted the empty text.
            Assert.True(grid.EndEdit());
            Assert.Equal("", Convert.ToString(grid[1, 1].Value));
            Assert.Empty(Radio.Queued(form));
        }

        /// <summary>The scope as it loads with the range 145 to 145.5 remembered (its placeholder bars run 145 to 146 by 0.125).</summary>
        static FreqScope LoadScope(Form1 form)
        {
            // The four Setting values last only while FreqScope_Load runs, since each using block
            // disposes its Setting right after.
            var scope = Radio.Get<FreqScope>(form, "frmFreqScope");
            using (new Setting("Settings", "ScopeFromFreq", "145"))
            using (new Setting("Settings", "ScopeToFreq", "145.5"))
            using (new Setting("Settings", "ScopeStep", "12"))
            using (new Setting("Settings", "ScopeSpeed", "1"))
            {
                Radio.Call(scope, "FreqScope_Load", scope, EventArgs.Empty);
            }
            // Turned on after the load so that later status replies plot on the scope, as the
            // sweep test relies on.
            form.SetScopeMode = true;
            return scope;
        }

        [Fact]
        public void SweepRepliesBecomePlottedPoints()
        {
            var form = Radio.NewForm();
            var scope = LoadScope(form);
            Assert.Equal("145", scope.txtLower.Text);
            Assert.Equal("145.5", scope.txtUpper.Text);
            // Two statuses at 145.125 and 145.25. Level 0871 must plot between 7 and 8, and level
            // 1200 between 0 and 1 and in red.
            Radio.Feed(form, "20RX VFA RF0145.12500 ST012.50 MD0F0 LM0871", "20RX VFA RF0145.25000 ST012.50 MD0F0 LM1200");
            // Bars start at 145 and step by 0.125, so index 1 is 145.125 and index 2 is 145.25.
            var points = Radio.Get<Chart>(scope, "bandscope").Series[0].Points;
            Assert.Equal(145.125, points[1].XValue);
            Assert.InRange(points[1].YValues[0], 7, 8);
            Assert.InRange(points[2].YValues[0], 0, 1);
            Assert.Equal(System.Drawing.Color.Red, points[2].Color);
        }

        [Theory]
        [InlineData(true, 7, 8)]
        [InlineData(false, 0, 0)]
        public void PeakHoldKeepsTheHighestLevel(bool peak, double low, double high)
        {
            var form = Radio.NewForm();
            var scope = LoadScope(form);
            Radio.Get<CheckBox>(scope, "chkPeakHold").Checked = peak;
            scope.funcSetGraph(145.125m, 7.3m);
            scope.funcSetGraph(145.125m, 0m);
            Assert.InRange(Radio.Get<Chart>(scope, "bandscope").Series[0].Points[1].YValues[0], low, high);
        }

        [Fact]
        public void ScopeButtonStartsANewSweepAfterTheWindowClosedMidSweep()
        {
            var form = Radio.NewForm();
            var scope = LoadScope(form);
            // Starting and then closing mid-sweep must end ScopeThread within five seconds.
            Radio.Call(scope, "button1_Click", scope, EventArgs.Empty);
            Radio.Call(scope, "FreqScope_FormClosing", scope, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Assert.True(Radio.Get<System.Threading.Thread>(scope, "ScopeThread").Join(5000));
            Radio.ClearQueue(form);
            Radio.Call(scope, "button1_Click", scope, EventArgs.Empty);
            // A second start counts as sweeping once more than 20 commands wait, one of them
            // RF145.00000 for the lower limit.
            Assert.True(Radio.PumpUntil(() => form.CountSendCommands() > 20, 5000));
            Assert.Contains("RF145.00000\r", Radio.Queued(form));
            // Stop ends the new sweep so its thread does not outlive the test.
            Radio.Call(scope, "butStop_Click", scope, EventArgs.Empty);
        }

        [Fact]
        public void ClosingThePausedScopeEndsItsSweepThread()
        {
            var form = Radio.NewForm();
            var scope = LoadScope(form);
            // Two clicks start and then pause the sweep; closing while paused must still let the
            // thread finish.
            Radio.Call(scope, "button1_Click", scope, EventArgs.Empty);
            Radio.Call(scope, "button1_Click", scope, EventArgs.Empty);
            Radio.Call(scope, "FreqScope_FormClosing", scope, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Assert.True(Radio.Get<System.Threading.Thread>(scope, "ScopeThread").Join(5000));
        }

        [Fact]
        public void BarClickTunesWithADecimalPointUnderACommaLocale()
        {
            var form = Radio.NewForm();
            var scope = LoadScope(form);
            scope.funcSetGraph(145.125m, 8m);
            var chart = Radio.Get<Chart>(scope, "bandscope");
            // The click lands at the x pixel of 145.125 and the y pixel of level 4, inside the bar
            // of height 8.
            var click = new MouseEventArgs(MouseButtons.Left, 1, (int)chart.ChartAreas[0].AxisX.ValueToPixelPosition(145.125), (int)chart.ChartAreas[0].AxisY.ValueToPixelPosition(4), 0);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, yet the tune command must still read RF145.125.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Radio.Call(scope, "bandscope_MouseClick", chart, click);
            }
            finally
            {
                // Restored in finally so later tests run under the previous culture even if the
                // handler throws.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(new[] { "RF145.125\r", "RX\r" }, Radio.Queued(form));
        }

        [Fact]
        public void BankSelectPutsTheChosenSearchBankRangeInTheScope()
        {
            var form = Radio.NewForm();
            // Banks 00 and 01 give the picker grid rows, and row 1 is the 2M bank.
            Radio.Feed(form, Air, TwoM);
            var scope = LoadScope(form);
            using (new Setting("Settings", "ScopeFromFreq", "145"))
            using (new Setting("Settings", "ScopeToFreq", "145.5"))
            using (var pick = new BankSelect { frmScope = scope })
            {
                pick.Show();
                var grid = Radio.Get<DataGridView>(pick, "grdSearch");
                grid.CurrentCell = grid[0, 1];
                grid.Rows[1].Selected = true;
                Radio.Call(pick, "grdSearch_MouseClick", grid, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal("144", scope.txtLower.Text);
                Assert.Equal("146", scope.txtUpper.Text);
                Assert.Equal("012.50", scope.comboStep.Text);
                // Picking fills the limits without leading zeros, keeps the step as sent and names
                // the bank in the title.
                Assert.Equal("Frequency Scope : Based on 2M search bank", scope.Text);
            }
        }
    }
}
