/*
 * Exercises the memory side of the program: the bank and channel tables filled from radio replies,
 * edits in the main memory grid, and the memory manager's delete, drag, rename, abandon, backup
 * and restore. It also covers export to CSV and XLSX and the add-memory dialog. Channels live in
 * form.dtaMemchans and banks in form.dtaMembanks. The manager writes from another thread, so
 * WrittenByManager pumps messages and drains the send queue until the closing register command
 * appears. Exported and backup files go to the temp folder under a new GUID name and are deleted
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DV1_Control;
using Xunit;

namespace DV1Control.Tests
{
    public class MemoryTests
    {
        /// <summary>
        /// An MX reply for bank 01, slot 02, frequency 0121.50000, mode F1 and name GUARD. Tests
        /// reuse it as a known channel and expect it as row "1|2|GUARD|...".
        /// </summary>
        const string Guard = "21MX0102 MP1 RF0121.50000 ST008.33 MD0F1 TTGUARD";

        /// <summary>
        /// Sorting by bank then slot fixes each row's index. The expected rows show 50 rows to a
        /// bank, so index 52 is bank 1 slot 2 and index 51 is bank 1 slot 1. The first seven values
        /// are bank, slot, name, frequency, mode code, a flag and step.
        /// </summary>
        static string[] Rows(Form1 form) => form.dtaMemchans.Select("", "bank, mem").Select(row => string.Join("|", row.ItemArray.Take(7))).ToArray();

        /// <summary>Types into a memory-grid cell and ends the edit, as a user does.</summary>
        static bool EditCell(Form1 form, int column, int row, string text) => EditCell(Radio.Get<DataGridView>(form, "gridMemories"), column, row, text);

        static bool EditCell(DataGridView grid, int column, int row, string text)
        {
            // CurrentCell must be set first, because BeginEdit opens the editor only on the
            // current cell.
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            // The text goes on the editing control rather than the cell value, so the grid's parse
            // and validation run at EndEdit, as they do for typing.
            grid.EditingControl.Text = text;
            // EndEdit returns false when validation keeps the cell in edit, which tests use to see
            // a refused entry.
            return grid.EndEdit();
        }

        [Fact]
        public void BankListingFillsTheBankAndChannelTables()
        {
            var form = Radio.NewForm();
            // The bank name is padded to 12 characters and Guard fills slot 2. The two bare MX
            // replies end the listing, after which the scan list, the manager button and
            // booMemValid are all checked.
            Radio.Feed(form, "20MW01 TTAIRBAND     ", Guard, "20MX01", "20MX39");
            // banknamecombo joins the two-digit bank number to the name with its trailing spaces
            // kept. The scan list entry "[01] AIRBAND" is trimmed.
            Assert.Equal("01: AIRBAND     ", form.dtaMembanks.Rows[1]["banknamecombo"]);
            Assert.Equal("1|2|GUARD|0121.50000|F1|True|008.33", Rows(form)[52]);
            Assert.Equal("[01] AIRBAND", Radio.Get<ListView>(form, "listbanksscan").Items[0].Text);
            Assert.True(Radio.Get<Button>(form, "butMemMan").Enabled);
            Assert.True(Radio.Get<bool>(form, "booMemValid"));
        }

        [Theory]
        [InlineData(0, "GUARD 2", "MX0102 MP1 RF0121.50000 ST008.33 MD0F1 TTGUARD 2\r")]
        [InlineData(1, "121.6", "MX0102 MP1 RF0121.60000 ST008.33 MD0F1 TTGUARD\r")]
        [InlineData(2, "FM", "MX0102 MP1 RF0121.50000 ST008.33 MD0F0 TTGUARD\r")]
        public void GridEditQueuesTheChannelForTheRadio(int column, string typed, string sent)
        {
            var form = Radio.NewForm();
            Radio.Feed(form, Guard);
            // Choosing combo index 1 puts bank 1 in the main grid, so grid row 2 is GUARD's slot
            // 2.
            form.comboMemBank.SelectedIndex = 1;
            Radio.ClearQueue(form);
            Assert.True(EditCell(form, column, 2, typed));
            // The whole MX line is resent with only the edited field changed: the name as typed,
            // 121.6 padded to 0121.60000, or FM turned into the code 0F0.
            Assert.Equal(new[] { sent }, Radio.Queued(form));
        }

        [Theory]
        [InlineData("12x.5")]
        [InlineData("")]
        public void FrequencyCellRefusesTextAndSendsNoBlankChannel(string typed)
        {
            var form = Radio.NewForm();
            Radio.Feed(form, Guard);
            form.comboMemBank.SelectedIndex = 1;
            Radio.ClearQueue(form);
            // Letters keep the cell in edit; a cleared frequency is taken but not sent.
            Assert.Equal(typed == "", EditCell(form, 1, 2, typed));
            // Neither case queues a command, so no blank channel reaches the radio.
            Assert.Empty(Radio.Queued(form));
        }

        [Fact]
        public void TuneButtonRecallsTheChannel()
        {
            var form = Radio.NewForm();
            form.comboMemBank.SelectedIndex = 3;
            Radio.ClearQueue(form);
            // Column 6 holds the tune button. Bank 3 row 7 gives MR0307, with bank and slot each
            // as two digits.
            Radio.Call(form, "gridMemories_CellContentClick", Radio.Get<DataGridView>(form, "gridMemories"), new DataGridViewCellEventArgs(6, 7));
            Assert.Equal(new[] { "MR0307\r" }, Radio.Queued(form));
        }

        [Fact]
        public void BankNameBoxRenamesTheBankWhenFocusLeavesItButNotOnClose()
        {
            var form = Radio.NewForm();
            form.comboMemBank.SelectedIndex = 1;
            Radio.ClearQueue(form);
            var box = Radio.Get<TextBox>(form, "txtBankName");
            // Moving ActiveControl away from the box raises its validation, as a click elsewhere
            // would.
            form.ActiveControl = box;
            box.Text = " AIR UK ";
            form.ActiveControl = Radio.Get<DataGridView>(form, "gridMemories");
            // The name is sent trimmed of its outer spaces, followed by the register command
            // *REG*MM2.
            Assert.Equal(new[] { "MW01 TTAIR UK\r", "*REG*MM2\r" }, Radio.Queued(form));
            Assert.Equal("01: AIR UK", form.dtaMembanks.Rows[1]["banknamecombo"]);
            // Mono validates every child as the window closes: that renames nothing.
            Radio.ClearQueue(form);
            form.ValidateChildren();
            Assert.Empty(Radio.Queued(form));
        }

        [Theory]
        [InlineData("20MW03 TTPMR         ", "PMR         ")]
        [InlineData("20MW03 TTPMR", "")]
        public void BankNameIsTakenAsTwelvePaddedCharacters(string reply, string name)
        {
            // A reply cut short of the 12 characters is dropped, leaving the bank as it was.
            var form = Radio.NewForm();
            // A twelve-character name is stored with its spaces. The short form leaves the bank's
            // empty name.
            Radio.Feed(form, reply);
            Assert.Equal(name, form.dtaMembanks.Rows[3]["bankname"]);
        }

        [Fact]
        public void ChannelMatchingTwoRowsShowsProblemAndUpdatesNeither()
        {
            // Mono's Insert then Delete in the memory manager can leave two rows for one slot.
            var form = Radio.NewForm();
            // A second row for bank 1 slot 2 is added by hand, so the Guard reply matches two
            // rows.
            form.dtaMemchans.Rows.Add(1, 2, "", "", "", false, "", false, false);
            using (var dialogs = new Dialogs())
            {
                Radio.Feed(form, Guard);
                Assert.Equal(new[] { "Problem with Memories" }, dialogs.Messages);
            }
            // Neither matching row takes the name GUARD.
            Assert.Empty(form.dtaMemchans.Select("name = 'GUARD'"));
        }

        static MemManager NewManager(Form1 form)
        {
            var manager = new MemManager { frm1Handle = form };
            // The manager is never shown, so its Load handler is called directly.
            Radio.Call(manager, "MemManager_Load", manager, EventArgs.Empty);
            // Reading Handle creates the window handle without showing the form, which gives the
            // manager's invokes a target.
            _ = manager.Handle;
            return manager;
        }

        /// <summary>
        /// The manager writes from a thread that invokes onto this one and waits for the send queue
        /// to empty: this pumps and takes the queued commands, as the sender thread would, until
        /// the closing *REG*MM3 (with no channel to write, *REG*MM2) is taken.
        /// </summary>
        static string[] WrittenByManager(Form1 form, string last = "*REG*MM3")
        {
            // This is the form's own send list, drained here in place of the sender thread.
            var queue = Radio.Get<List<SendClass>>(form, "sendCommands");
            var sent = new List<string>();
            Radio.PumpUntil(() =>
            {
                // Locking the list keeps this drain from racing the manager's thread as it adds
                // commands.
                lock (queue)
                {
                    // Trailing carriage returns are trimmed, so the expectations in the manager
                    // tests omit "\r".
                    sent.AddRange(queue.Select(command => command.command.TrimEnd('\r')));
                    queue.Clear();
                }
                return sent.Contains(last);
            }, 10000);
            // One more second of pumping, with no early stop, lets invokes still waiting after the
            // last command run before the result is read.
            Radio.PumpUntil(() => false, 1000);
            return sent.ToArray();
        }

        /// <summary>A manager showing bank 1, with its grid's handle made.</summary>
        static DataGridView ManagerGridOnBank1(MemManager manager)
        {
            Radio.Get<TabControl>(manager, "tabBanks").SelectedIndex = 1;
            // Activated is raised by hand after picking tab 1, since the manager window is never
            // shown.
            Radio.Call(manager, "MemManager_Activated", manager, EventArgs.Empty);
            var grid = Radio.Get<DataGridView>(manager, "bankGrid");
            // bankGrid needs a handle before its rows can be selected or edited.
            _ = grid.Handle;
            return grid;
        }

        /// <summary>Types a name into the box open on a bank tab and presses Enter.</summary>
        static void TypeBankName(MemManager manager, string name)
        {
            // The name box is the one TextBox beside the tab control. Single fails the test if
            // none or more than one is open.
            var box = Radio.Get<TabControl>(manager, "tabBanks").Parent.Controls.OfType<TextBox>().Single();
            box.Text = name;
            // A carriage-return keypress commits the typed name.
            Radio.Call(manager, "Box_KeyPress", box, new KeyPressEventArgs('\r'));
        }

        [Fact]
        public void MainGridKeepsItsBankWhileTheManagerShowsAnother()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "21MX0002 MP0 RF0145.60000 ST012.50 MD0F0 TTGB3 RPT", Guard);
            // The main grid stays on bank 0 while the manager moves to bank 1. The edit below must
            // still go to bank 0, slot 2.
            form.comboMemBank.SelectedIndex = 0;
            var manager = NewManager(form);
            Radio.Get<TabControl>(manager, "tabBanks").SelectedIndex = 1;
            Radio.Call(manager, "MemManager_Activated", manager, EventArgs.Empty);
            var grid = Radio.Get<DataGridView>(form, "gridMemories");
            Assert.Equal("GB3 RPT", grid[0, 2].Value);
            Radio.ClearQueue(form);
            Assert.True(EditCell(form, 0, 2, "GB3 RPT 2"));
            Assert.Equal(new[] { "MX0002 MP0 RF0145.60000 ST012.50 MD0F0 TTGB3 RPT 2\r" }, Radio.Queued(form));
        }

        [Fact]
        public void ManagerDeleteMovesLaterChannelsUpAndWritesThemToTheRadio()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "20MW01 TTAIRBAND     ", "21MX0100 MP0 RF0118.10000 ST008.33 MD0F1 TTTOWER", Guard);
            var manager = NewManager(form);
            Radio.Get<TabControl>(manager, "tabBanks").SelectedIndex = 1;
            Radio.Call(manager, "MemManager_Activated", manager, EventArgs.Empty);
            var grid = Radio.Get<DataGridView>(manager, "bankGrid");
            _ = grid.Handle;
            // The grid shows the mode's name, and the table keeps its code.
            Assert.Equal("AM", grid.Rows[2].Cells["mode"].FormattedValue);
            // Row 0 is TOWER in slot 0, the channel deleted here.
            grid.Rows[0].Selected = true;
            Radio.Call(manager, "MItemDel_Click", manager, EventArgs.Empty);
            Radio.ClearQueue(form);
            Radio.Call(manager, "butWriteToRadio_Click", manager, EventArgs.Empty);
            var sent = WrittenByManager(form);
            // Only one MX command is written: GUARD moves up from slot 2 to slot 1.
            Assert.Equal(new[] { "MX0101 MP1 RF0121.50000 ST008.33 MD0F1 TTGUARD" }, sent.Where(command => command.StartsWith("MX")));
            // MQ0100 is also sent, for slot 0 of bank 1.
            Assert.Contains("MQ0100", sent);
            // Row index 51 is bank 1 slot 1, which now holds GUARD.
            Assert.Equal("1|1|GUARD|0121.50000|F1|True|008.33", Rows(form)[51]);
        }

        [Fact]
        public void ManagerDeletesTheOnlyChannelOfABank()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "20MW01 TTAIRBAND     ", "21MX0100 MP0 RF0118.10000 ST008.33 MD0F1 TTTOWER");
            var manager = NewManager(form);
            ManagerGridOnBank1(manager).Rows[0].Selected = true;
            Radio.Call(manager, "MItemDel_Click", manager, EventArgs.Empty);
            Radio.ClearQueue(form);
            Radio.Call(manager, "butWriteToRadio_Click", manager, EventArgs.Empty);
            var sent = WrittenByManager(form);
            Assert.Contains("MQ0100", sent);
            // With no channel below the deleted one, MQ0100 is written and no MX at all.
            Assert.DoesNotContain(sent, command => command.StartsWith("MX"));
        }

        [Fact]
        public void RowDroppedOutsideAnyRowMovesNothing()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "20MW01 TTAIRBAND     ", "21MX0100 MP0 RF0118.10000 ST008.33 MD0F1 TTTOWER", Guard);
            var manager = NewManager(form);
            var grid = ManagerGridOnBank1(manager);
            var before = Rows(form);
            // GUARD's row is pressed, then dropped on the column headings.
            var cell = grid.GetCellDisplayRectangle(0, 2, false);
            Radio.Call(manager, "BankGrid_MouseDown", grid, new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0));
            var heading = grid.PointToScreen(new Point(cell.X + 5, 5));
            // DragEventArgs takes screen coordinates, hence PointToScreen. The data object is
            // null, since the drop relies on the row pressed in MouseDown.
            Radio.Call(manager, "BankGrid_DragDrop", grid, new DragEventArgs(null, 0, heading.X, heading.Y, DragDropEffects.Move, DragDropEffects.Move));
            // Identical rows and no dirty row together show that nothing moved.
            Assert.Equal(before, Rows(form));
            Assert.Empty(form.dtaMemchans.Select("rowdirty = true"));
        }

        [Fact]
        public void ModeListLeftWithoutAPickKeepsTheChannelsMode()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "20MW01 TTAIRBAND     ", Guard);
            var grid = ManagerGridOnBank1(NewManager(form));
            grid.CurrentCell = grid["mode", 2];
            grid.BeginEdit(true);
            // An edit opened on the mode combo and ended with nothing picked must still succeed
            // and keep the stored code F1.
            Assert.True(grid.EndEdit());
            Assert.Equal("F1", form.dtaMemchans.Select("bank = 1 AND mem = 2")[0]["mode"]);
        }

        [Fact]
        public void AbandonGoesBackToTheChannelsLastWrittenToTheRadio()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "20MW01 TTAIRBAND     ", Guard);
            var manager = NewManager(form);
            var grid = ManagerGridOnBank1(manager);
            Assert.True(EditCell(grid, 0, 2, "GUARD 2"));
            Radio.Call(manager, "butWriteToRadio_Click", manager, EventArgs.Empty);
            // GUARD 2 is now the state last written to the radio.
            WrittenByManager(form);
            // The window is left and come back to before Abandon.
            Assert.True(EditCell(grid, 0, 2, "GUARD 3"));
            // Activated runs again before Abandon. Abandon must still go back to GUARD 2, not to
            // the GUARD 3 held when the window is reactivated.
            Radio.Call(manager, "MemManager_Activated", manager, EventArgs.Empty);
            Radio.Call(manager, "butAbandon_Click", manager, EventArgs.Empty);
            Assert.Equal("GUARD 2", form.dtaMemchans.Select("bank = 1 AND mem = 2")[0]["name"]);
        }

        [Fact]
        public void ManagerNamesTheBankOfANewTabWhenTheTableLackedItsRow()
        {
            var form = Radio.NewForm();
            // The table holds banks 0 to 3: the manager adds 39 down to 4 as it loads.
            foreach (var row in form.dtaMembanks.Select("bank > 3")) row.Delete();
            Radio.Feed(form, "20MW03 TTPMR         ");
            var manager = NewManager(form);
            var tabs = Radio.Get<TabControl>(manager, "tabBanks");
            _ = tabs.Handle;
            // The last tab is the one for adding a bank. A press at its middle opens a name box
            // for the new bank.
            var plus = tabs.GetTabRect(tabs.TabCount - 1);
            Radio.Call(manager, "tabBanks_MouseDown", tabs, new MouseEventArgs(MouseButtons.Left, 1, plus.X + plus.Width / 2, plus.Y + plus.Height / 2, 0));
            TypeBankName(manager, "MARINE");
            Radio.ClearQueue(form);
            Radio.Call(manager, "butWriteToRadio_Click", manager, EventArgs.Empty);
            // Only the bank name and its register command are written, so WrittenByManager waits
            // for *REG*MM2 instead of *REG*MM3.
            Assert.Equal(new[] { "MW04 TTMARINE", "*REG*MM2" }, WrittenByManager(form, "*REG*MM2"));
            Assert.Equal("MARINE", form.dtaMembanks.Select("bank = 4")[0]["bankname"]);
            // Banks the manager added while loading keep empty names. Only bank 4 is named.
            Assert.Equal("", form.dtaMembanks.Select("bank = 39")[0]["bankname"]);
        }

        [Fact]
        public void ManagerWriteChangesTheBoundTablesOnTheWindowsThread()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "20MW01 TTAIRBAND     ", Guard);
            var manager = NewManager(form);
            var grid = ManagerGridOnBank1(manager);
            Assert.True(EditCell(grid, 0, 2, "GUARD 2"));
            // The bank is renamed by a double click on its tab.
            var tabs = Radio.Get<TabControl>(manager, "tabBanks");
            _ = tabs.Handle;
            var tab = tabs.GetTabRect(1);
            // A mouse-down with a click count of 2 on tab 1, followed by the double-click handler,
            // opens that bank's name box.
            Radio.Call(manager, "tabBanks_MouseDown", tabs, new MouseEventArgs(MouseButtons.Left, 2, tab.X + tab.Width / 2, tab.Y + tab.Height / 2, 0));
            Radio.Call(manager, "tabBanks_DoubleClick", tabs, EventArgs.Empty);
            TypeBankName(manager, "AIR UK");
            var threads = new HashSet<int>();
            // Each column change records the thread it ran on. The assertion then requires that
            // every change ran on the test's thread.
            form.dtaMemchans.ColumnChanged += (sender, args) => threads.Add(Thread.CurrentThread.ManagedThreadId);
            form.dtaMembanks.ColumnChanged += (sender, args) => threads.Add(Thread.CurrentThread.ManagedThreadId);
            Radio.Call(manager, "butWriteToRadio_Click", manager, EventArgs.Empty);
            // The bank rename and its register command come before the channel write and its
            // closing *REG*MM3.
            Assert.Equal(new[] { "MW01 TTAIR UK", "*REG*MM2", "MX0102 MP1 RF0121.50000 ST008.33 MD0F1 TTGUARD 2", "*REG*MM3" }, WrittenByManager(form));
            Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, threads);
        }

        [Fact]
        public void BackupThenRestoreGivesTheSameRowsAndWritesThemToTheRadio()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "20MW01 TTAIRBAND     ", Guard);
            var manager = NewManager(form);
            var before = Rows(form);
            string file = Path.Combine(Path.GetTempPath(), "memtest-" + Guid.NewGuid() + ".dv1");
            // The Dialogs scope answers the save dialog with this file path.
            using (new Dialogs(file)) Radio.Call(manager, "butBackup_Click", manager, EventArgs.Empty);
            // A change made after the backup, which the restore must undo.
            form.dtaMemchans.Rows[52]["name"] = "CHANGED";
            Radio.ClearQueue(form);
            using (new Dialogs(file))
            {
                Radio.Call(manager, "butRestore_Click", manager, EventArgs.Empty);
                // Restore writes every bank name trimmed, bank 0's empty one included, then
                // *REG*MM2, then the channel, then *REG*MM3.
                Assert.Equal(new[] { "MW00 TT", "MW01 TTAIRBAND", "*REG*MM2", "MX0102 MP1 RF0121.50000 ST008.33 MD0F1 TTGUARD", "*REG*MM3" }, WrittenByManager(form));
            }
            File.Delete(file);
            // The whole table read back matches the one before the backup.
            Assert.Equal(before, Rows(form));
        }

        [Fact]
        public void CsvExportWritesTheChosenBanksChannels()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "20MW01 TTAIRBAND     ", "21MX0100 MP0 RF0118.10000 ST008.33 MD0F1 TTTOWER", Guard);
            var export = new ExportMems { frm1Handle = form };
            Radio.Call(export, "ExportMems_Load", export, EventArgs.Empty);
            // Item 1 is bank 1. Format index 2 gives CSV, as the file read back shows.
            Radio.Get<ListView>(export, "listBanks").Items[1].Checked = true;
            Radio.Get<ComboBox>(export, "cmbExportFormat").SelectedIndex = 2;
            string file = Path.Combine(Path.GetTempPath(), "memtest-" + Guid.NewGuid() + ".csv");
            using (new Dialogs(file)) Radio.Call(export, "butExport_Click", export, EventArgs.Empty);
            // Each line quotes bank name, two-digit slot, name, frequency and mode name, with code
            // F1 written as AM. The empty slot 1 gives no line.
            Assert.Equal(new[] { "\"AIRBAND\",\"00\",\"TOWER\",\"0118.10000\",\"AM\"", "\"AIRBAND\",\"02\",\"GUARD\",\"0121.50000\",\"AM\"" }, File.ReadAllLines(file));
            File.Delete(file);
        }

        [Fact]
        public void XlsxExportWritesEachChosenBankToItsSheetAtItsChannelRow()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "20MW01 TTAIRBAND     ", "21MX0100 MP0 RF0118.10000 ST008.33 MD0F1 TTTOWER", Guard);
            var export = new ExportMems { frm1Handle = form };
            Radio.Call(export, "ExportMems_Load", export, EventArgs.Empty);
            Radio.Get<ListView>(export, "listBanks").Items[1].Checked = true;
            // Format index 1 gives an XLSX workbook with one sheet per bank, named after the bank.
            Radio.Get<ComboBox>(export, "cmbExportFormat").SelectedIndex = 1;
            string file = Path.Combine(Path.GetTempPath(), "memtest-" + Guid.NewGuid() + ".xlsx");
            using (new Dialogs(file)) Radio.Call(export, "butExport_Click", export, EventArgs.Empty);
            using (var book = new ClosedXML.Excel.XLWorkbook(file))
            {
                // Row 1 holds the headings and channel n is row n + 2, so channel 1 is a blank row.
                var rows = book.Worksheet("AIRBAND").Range("A1:C4").Rows().Select(row => string.Join("|", row.Cells().Select(cell => cell.GetString())));
                // TOWER in slot 0 lands on row 2 and GUARD in slot 2 on row 4. Row 3 is the blank
                // empty slot 1.
                Assert.Equal(new[] { "Name|Freq|Mode", "TOWER|0118.10000|AM", "||", "GUARD|0121.50000|AM" }, rows);
            }
            File.Delete(file);
        }

        [Fact]
        public void ExportFormatBoxDrawsWithNothingChosen()
        {
            var export = new ExportMems { frm1Handle = Radio.NewForm() };
            Radio.Call(export, "ExportMems_Load", export, EventArgs.Empty);
            var box = Radio.Get<ComboBox>(export, "cmbExportFormat");
            using (var bitmap = new Bitmap(box.Width, box.Height))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                // Drawing the box itself with no format chosen gives index -1.
                Radio.Call(export, "cmbExportFormat_DrawItem", box, new DrawItemEventArgs(graphics, box.Font, box.ClientRectangle, -1, DrawItemState.None));
            }
        }

        [Fact]
        public void ExportWithNoFormatSaysSoAndWritesNothing()
        {
            var form = Radio.NewForm();
            var export = new ExportMems { frm1Handle = form };
            Radio.Call(export, "ExportMems_Load", export, EventArgs.Empty);
            using (var dialogs = new Dialogs())
            {
                Radio.Call(export, "butExport_Click", export, EventArgs.Empty);
                // The single message shows the export stopped before any file dialog.
                Assert.Equal(new[] { "No Export Format Selected" }, dialogs.Messages);
            }
        }

        static frmAddMem NewAddMem(Form1 form, string tag)
        {
            // The dialog's public controls are filled directly: a fixed frequency, mode text 000
            // and the given tag.
            var add = new frmAddMem { frm1Handle = form };
            add.labFreq.Text = "0124.00000";
            add.labModetext.Text = "000";
            add.txtMemtag.Text = tag;
            // The bank combo is bound to the same bank table the main form uses.
            add.comboMemBank.DataSource = form.dtaMembanks;
            add.comboMemBank.DisplayMember = "banknamecombo";
            // Creating the handle lets the binding fill the combo, so SelectedIndex can be set.
            _ = add.Handle;
            return add;
        }

        [Fact]
        public void AddMemoryWritesTheNextFreeChannel()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "21MX0100 MP0 RF0118.10000 ST008.33 MD0F1 TTTOWER", "21MX0101 MP0 RF0119.72500 ST008.33 MD0F1 TTAPP");
            Radio.ClearQueue(form);
            var add = NewAddMem(form, "CITY APP");
            add.comboMemBank.SelectedIndex = 1;
            // With slots 0 and 1 taken, the free-slot label shows 02.
            Assert.Equal("02", Radio.Get<Label>(add, "labFreechan").Text);
            Radio.Call(add, "butAddMem_Click", add, EventArgs.Empty);
            // The new channel goes to slot 02 with step 012.50 and the mode text 000 as given,
            // followed by *REG*MM3.
            Assert.Equal(new[] { "MX0102 MP0 RF0124.00000 ST012.50 MD000 TTCITY APP\r", "*REG*MM3\r" }, Radio.Queued(form));
            Assert.Equal("1|2|CITY APP|0124.00000|00|False|012.50", Rows(form)[52]);
        }

        [Fact]
        public void AddMemoryRefusesATagOverTwelveCharacters()
        {
            var form = Radio.NewForm();
            Radio.ClearQueue(form);
            // A 21-character tag, over the 12-character limit.
            var add = NewAddMem(form, "EXAMPLE CITY APPROACH");
            add.comboMemBank.SelectedIndex = 1;
            using (var dialogs = new Dialogs())
            {
                Radio.Call(add, "butAddMem_Click", add, EventArgs.Empty);
                Assert.Equal(new[] { "Enter a tag for this channel, 12 Characters Maximum" }, dialogs.Messages);
            }
            // A refused tag queues no command.
            Assert.Empty(Radio.Queued(form));
        }
    }
}
