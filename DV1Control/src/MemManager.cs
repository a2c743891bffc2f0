/*
 * Lets the user edit radio memory banks and their channels, held in the main form's tables
 * dtaMembanks and dtaMemchans, and queues the changes as text commands to the radio. Each bank has
 * a tab, and one shared grid is moved onto the selected tab and bound to that bank's channels
 * through a filtered, mem-sorted BindingSource. Cell edits, drag moves, inserts and deletes set
 * rowdirty on table rows, while bank renames and deletes set per-bank flags. Update Radio runs
 * funcWriteChanges on a worker thread, which queues commands through frm1Handle.AddSendCommand,
 * polls CountMemManagerSends and reaches controls through Invoke. Abandon restores the
 * dtaMemchanslastsave snapshot, and closing only hides the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using static DV1_Control.Form1;

namespace DV1_Control
{
    public partial class MemManager : Form
    {
        /// <summary>
        /// Sent to the native tab control through SendMessage; the lParam that goes with it is the
        /// minimum tab width in pixels.
        /// </summary>
        private const int TCM_SETMINTABWIDTH = 0x1300 + 49;

		/// <summary>
		/// Time of day in milliseconds, reset just before each channel row is queued in
		/// funcWriteChanges.
		/// </summary>
		double dtLastLab = DateTime.Now.TimeOfDay.TotalMilliseconds;

        /// <summary>
        /// One grid serves every tab: tabBanks_SelectedIndexChanged rebinds it and adds it to the
        /// selected page, which takes it off the previous page, so only one tab shows a grid at a
        /// time.
        /// </summary>
        DataGridView bankGrid = new DataGridView();
        /// <summary>
        /// Indexed by bank number 0 to 39; set when a tab is renamed and cleared once
        /// funcWriteChanges has queued the rename. FormClosing treats any true entry as unsaved.
        /// </summary>
        bool[] booNameChg = new bool[40];
        /// <summary>
        /// Indexed by bank number; set by Delete Bank and cleared once funcWriteChanges has queued
        /// the bank delete.
        /// </summary>
        bool[] booDelBank = new bool[40];

        bool booInTimer = false;
        /// <summary>
        /// Trimmed text of the cell when editing began; CellEndEdit compares the new value with it
        /// to decide whether the row changed.
        /// </summary>
        string txtCellPrev = "";
        /// <summary>
        /// Last mouse position on the tab strip, in tabBanks client coordinates; rename, delete and
        /// double-click find their tab by testing it against GetTabRect.
        /// </summary>
        Point eLoc;
        /// <summary>
        /// Bank index of the tab being renamed; the rename box's Leave handler and Box_KeyPress
        /// have no index of their own and read it from here.
        /// </summary>
        int iST;

		public double dtLastSent = DateTime.Now.TimeOfDay.TotalSeconds;
        int intRetries = 0;
        /// <summary>
        /// Text of the last channel write command built in funcWriteChanges.
        /// </summary>
        string LastCom = "";

		/// <summary>
		/// Main form owning the tables, the bank combo and the send queue; it must be assigned
		/// before the form loads, since MemManager_Load reads its tables.
		/// </summary>
		public Form1 frm1Handle;

		/// <summary>
		/// A rectangle the size of the system drag size centred on the mouse-down point, or
		/// Rectangle.Empty when the press was not on a row; a drag starts only once the pointer
		/// leaves it.
		/// </summary>
		Rectangle dragBoxFromMouseDown;
        /// <summary>
        /// Grid row where the drag began; the grid is sorted by mem, so a row index is used as that
        /// slot's mem number.
        /// </summary>
        int rowIndexFromMouseDown;
        int rowIndexOfItemUnderMouseToDrop;

        /// <summary>
        /// Win32 SendMessage, used only to send the minimum tab width message.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        /// <summary>
        /// Subscribed here so the minimum tab width is applied each time the tab control's native
        /// handle is created.
        /// </summary>
        public MemManager()
		{
			InitializeComponent();
            // when the tabControl handle is created
            tabBanks.HandleCreated += TabBanks_HandleCreated;
        }

		private void MemManager_Load(object sender, EventArgs e)
		{
			// Display name and two-character code for each mode; as the mode column's data source,
			// the table stores the code (for example F0) while the grid lists the name (FM).
			ArrayList lMode = new ArrayList();
            lMode.Add(new ldMode("AUTO", "00"));
            lMode.Add(new ldMode ("D-Star", "10"));
            lMode.Add(new ldMode ("Yaesu", "20"));
            lMode.Add(new ldMode ("Alinco", "30"));
            lMode.Add(new ldMode ("NXDN", "40"));
            lMode.Add(new ldMode ("P-25", "50"));
            lMode.Add(new ldMode ("dPMR", "60"));
            lMode.Add(new ldMode ("DMR", "70"));
            lMode.Add(new ldMode ("FM", "F0"));
            lMode.Add(new ldMode ("AM", "F1"));
            lMode.Add(new ldMode ("SAH", "F2"));
            lMode.Add(new ldMode ("SAL", "F3"));
            lMode.Add(new ldMode ("USB", "F4"));
            lMode.Add(new ldMode ("LSB", "F5"));
            lMode.Add(new ldMode ("CW", "F6"));
            lMode.Add(new ldMode ("Tetra-TC", "90"));
            lMode.Add(new ldMode ("Tetra-DM", "80"));

			// Set before the tabs are added: Mono raises SelectedIndexChanged for the first tab,
			// which binds the grid, and would generate a column per table field.
			bankGrid.AutoGenerateColumns = false;
			// Removes the designer's placeholder pages before the bank tabs are built.
			tabBanks.TabPages.Clear();
			Boolean booFilled = false;
			// Banks are scanned from 39 down so trailing unnamed banks get no tab. booFilled turns
			// true at the highest named bank, and every bank below it gets a tab, inserted at 0 to
			// keep ascending order. Named banks 0, 1 and 4 give tabs 0 to 4, so a tab index equals
			// its bank number.
			for (int i = 39; i >=0; i--)
			{
				if (frm1Handle.dtaMembanks.Select("bank= " + i).Count() > 0)
				{
					String bankName = frm1Handle.dtaMembanks.Select("bank=" + i).FirstOrDefault()["bankname"].ToString().Trim();
                    if (booFilled || (bankName.Trim().Length > 0))
                    {
                        tabBanks.TabPages.Insert(0, bankName);
                        booFilled = true;
                    }
				}
				else
				{
					// A missing bank gets a row with an empty name and memempty true, so every
					// bank 0 to 39 has a row that later lookups by bank number can find. These
					// rows are appended, so a row's position in the table need not match its bank.
					DataRow iRow = frm1Handle.dtaMembanks.NewRow();
					iRow["bank"] = i;
					iRow["memempty"] = true;
					iRow["bankname"] = "";
					frm1Handle.dtaMembanks.Rows.Add(iRow);
				}
			}
            // With no named bank there would be no page at all; one unnamed tab gives bank 0 a
            // page and the grid somewhere to sit.
            if (tabBanks.TabCount == 0)
            {
				tabBanks.TabPages.Add("");
            }
            // The "+" tab is not a bank: tabBanks_Selecting stops it being selected and
            // tabBanks_MouseDown turns a click on it into a new bank tab. It is added only while
            // fewer than 40 bank tabs exist.
            if (tabBanks.TabCount < 40)
            {
                tabBanks.TabPages.Add("+");
            }

            // Columns are bound to dtaMemchans fields by DataPropertyName; their order gives name
            // index 0, freq 1 and mode 2, which CellEndEdit and CellFormatting use by number.
            var col0 = new DataGridViewTextBoxColumn();
            col0.DataPropertyName = "name";
            col0.HeaderText = "Name";
            col0.Name = "name";
            col0.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col0.Width = 110;
            bankGrid.Columns.Add(col0);

            var col1 = new DataGridViewTextBoxColumn();
            col1.DataPropertyName = "freq";
            col1.HeaderText = "Freq";
            col1.Name = "freq";
            col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col1.Width = 75;
            bankGrid.Columns.Add(col1);

            var col2 = new DataGridViewComboBoxColumn();
            col2.DataPropertyName = "mode";
            col2.HeaderText = "Mode";
            col2.Name = "mode";
            col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col2.Width = 100;
            col2.DataSource = lMode;
            col2.DisplayMember = "ModeName";
            col2.ValueMember = "ModeCode";
            bankGrid.Columns.Add(col2);

            var col3 = new DataGridViewCheckBoxColumn();
            col3.DataPropertyName = "pass";
            col3.HeaderText = "Pass";
            col3.Name = "pass";
            col3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col3.Width = 60;
            bankGrid.Columns.Add(col3);


            var col4 = new DataGridViewComboBoxColumn();
            col4.DataPropertyName = "step";
            col4.HeaderText = "Step";
            col4.Name = "step";
            col4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col4.Width = 100;
            // Steps are fixed strings in the same zero-padded form as stored values; a stored step
            // missing from this list raises the grid's DataError event.
            col4.Items.AddRange("000.01", "000.05", "000.10", "000.50", "001.00", "002.00", "005.00", "006.25", "007.50", "008.33", "009.00", "010.00", "012.50", "015.00", "020.00", "025.00", "030.00", "050.00", "100.00", "500.00");
            bankGrid.Columns.Add(col4);

            // Hidden but bound, so CellEndEdit can read a grid row's mem number and find its table
            // row.
            var col7 = new DataGridViewTextBoxColumn();
            col7.DataPropertyName = "mem";
            col7.HeaderText = "Mem";
            col7.Name = "mem";
            col7.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col7.Width = 75;
			col7.Visible = false;
            bankGrid.Columns.Add(col7);

            var col8 = new DataGridViewCheckBoxColumn();
            col8.DataPropertyName = "rowdirty";
            col8.HeaderText = "Rowdirty";
            col8.Name = "rowdirty";
            col8.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col8.Width = 60;
            col8.Visible = false;
            bankGrid.Columns.Add(col8);

            var col9 = new DataGridViewCheckBoxColumn();
            col9.DataPropertyName = "rowdelete";
            col9.HeaderText = "Rowdelete";
            col9.Name = "rowdelete";
            col9.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col9.Width = 60;
            col9.Visible = false;
            bankGrid.Columns.Add(col9);

            // Leaves room for the two-digit slot number that CellFormatting writes into each row
            // header.
            bankGrid.RowHeadersWidth = 90;
            bankGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			bankGrid.AllowDrop = true;

			bankGrid.CellFormatting += BankGrid_CellFormatting;
			bankGrid.DataError += BankGrid_DataError;
			bankGrid.MouseClick += BankGrid_MouseClick;
			bankGrid.DragEnter += BankGrid_DragEnter;
			bankGrid.DragDrop += BankGrid_DragDrop;
			bankGrid.MouseDown += BankGrid_MouseDown;
			bankGrid.MouseMove += BankGrid_MouseMove;
			bankGrid.DragOver += BankGrid_DragOver;
			bankGrid.CellBeginEdit += BankGrid_CellBeginEdit;
			bankGrid.CellEndEdit += BankGrid_CellEndEdit;
			bankGrid.CellValidating += BankGrid_CellValidating;
			bankGrid.EditingControlShowing += BankGrid_EditingControlShowing;
            // Users cannot add or remove grid rows directly; the Insert and Delete menu items
            // renumber mem values instead, keeping each bank at its slot count.
            bankGrid.AllowUserToAddRows = false;
            bankGrid.AllowUserToDeleteRows = false;

			// If the index is already 0 no change event fires; MemManager_Activated then binds and
			// places the grid through frmTabReset.
			tabBanks.SelectedIndex = 0;
        }

		// on handle creation set the minimum width of the tabs
		private void TabBanks_HandleCreated(object sender, EventArgs e)
		{
			SendMessage(tabBanks.Handle, TCM_SETMINTABWIDTH, IntPtr.Zero, (IntPtr)16); ;
		}

        /// <summary>
        /// Runs each time an editor appears for a cell; the name editor gets the length limit and
        /// the mode combo is set to the cell's value.
        /// </summary>
        private void BankGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
			var grid = sender as DataGridView;
			// The editing box is reused for every text column, so the limit is taken off first.
			e.Control.KeyPress -= Control_KeyPress;
			if (grid.CurrentCell.OwningColumn.Name == "name")  // check whether edited column is interested
			{
				e.Control.KeyPress += Control_KeyPress;
			}
			else if (grid.CurrentCell.OwningColumn.Name == "mode")
			{
				// Mono's mode editor opens on its first entry (AUTO) whatever the cell holds, so
				// leaving the list without a pick would store AUTO; it is put on the stored mode.
				((ComboBox)e.Control).SelectedValue = grid.CurrentCell.Value;
			}
		}

        /// <summary>
        /// Swallows every key except backspace (8) once the trimmed text is 12 characters long, so
        /// typing a 13th character has no effect.
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
		{
            if (((TextBox)sender).Text.Trim().Length > 11)
            {
				if (e.KeyChar != 8)
					e.Handled = true;
            }
		}

		/// <summary>
		/// For the Freq column, non-numeric text that is not blank cancels validation and keeps the
		/// user in the cell; blank text is allowed and marks an empty slot. Numeric text is
		/// rewritten with the en culture as "0000.00000", so 145.5 becomes "0145.50000".
		/// </summary>
		private void BankGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (bankGrid.Columns[e.ColumnIndex].HeaderText == "Freq")
			{
				if (!e.FormattedValue.ToString().IsNumeric())
				{
					if (e.FormattedValue.ToString().Trim().Length  > 0)
					{
						e.Cancel = true;
						return;
					}
				}
                if (bankGrid.EditingControl != null)
                {
                    if (bankGrid.EditingControl.Text.Trim().Length > 0)
                    {
                        bankGrid.EditingControl.Text = Convert.ToDecimal(e.FormattedValue, CultureInfo.GetCultureInfo("en")).ToString("0000.00000", CultureInfo.GetCultureInfo("en"));
                    }
                }
            }
		}

		/// <summary>
		/// Runs only when the committed value differs from txtCellPrev. The table row is found by
		/// the hidden mem cell and the selected tab index, which equals the bank number.
		/// </summary>
		private void BankGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (txtCellPrev != bankGrid[e.ColumnIndex, e.RowIndex].Value.ToString())
			{
				// The mode cell and its column go to ldMode.SetCodeForName on every changed cell,
				// not only on mode edits.
				ldMode.SetCodeForName((DataGridViewComboBoxColumn)bankGrid.Columns["mode"], bankGrid.Rows[e.RowIndex].Cells["mode"]);
				// Mono commits the typed frequency before CellValidating rewrites the editor, so it is padded here.
				if (e.ColumnIndex == 1 && bankGrid[1, e.RowIndex].Value.ToString().Trim().Length > 0) bankGrid[1, e.RowIndex].Value = Convert.ToDecimal(bankGrid[1, e.RowIndex].Value, CultureInfo.GetCultureInfo("en")).ToString("0000.00000", CultureInfo.GetCultureInfo("en"));
				// rowdirty puts the row into the next write; rowdelete is cleared, and
				// funcWriteChanges picks the write or erase command from whether freq is blank.
				var irow = frm1Handle.dtaMemchans.Select("mem=" + bankGrid.Rows[e.RowIndex].Cells["mem"].Value.ToString() + " AND bank=" + tabBanks.SelectedIndex.ToString()).FirstOrDefault();
				irow["rowdirty"] = true;
                irow["rowdelete"] = false;
				butWriteToRadio.Visible = true;
				butAbandon.Visible = true;
			}
		}

		/// <summary>
		/// A null cell is recorded as empty text, so typing into an empty cell counts as a change.
		/// </summary>
		private void BankGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (bankGrid[e.ColumnIndex, e.RowIndex].Value != null)
			{
				txtCellPrev = bankGrid[e.ColumnIndex, e.RowIndex].Value.ToString().Trim();
			}
			else
			{
				txtCellPrev = "";
			}
		}

		/// <summary>
		/// Every drag over the grid is accepted as a move, so DragDrop sees Move as its effect.
		/// </summary>
		private void BankGrid_DragOver(object sender, DragEventArgs e)
		{	
				e.Effect = DragDropEffects.Move;	
		}

		/// <summary>
		/// The dragged row is passed as the drag data, but DragDrop reads the source row from
		/// rowIndexFromMouseDown, not from the data.
		/// </summary>
		private void BankGrid_MouseMove(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
				{
					bankGrid.DoDragDrop(bankGrid.Rows[rowIndexFromMouseDown], DragDropEffects.Move);
				}
			}
		}

		/// <summary>
		/// A press on a header or on blank space returns row -1 and clears the drag box, so no drag
		/// can start from it.
		/// </summary>
		private void BankGrid_MouseDown(object sender, MouseEventArgs e)
		{
			rowIndexFromMouseDown = bankGrid.HitTest(e.X, e.Y).RowIndex;
			if (rowIndexFromMouseDown != -1)
			{	
					Size dragSize = SystemInformation.DragSize;
					dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);	
			}
			else
				dragBoxFromMouseDown = Rectangle.Empty;
		}

		/// <summary>
		/// The drop point comes in screen coordinates and is converted to grid coordinates before
		/// the hit test.
		/// </summary>
		private void BankGrid_DragDrop(object sender, DragEventArgs e)
		{
				Point clientPoint = bankGrid.PointToClient(new Point(e.X, e.Y));
				rowIndexOfItemUnderMouseToDrop = bankGrid.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

				// A drop outside any row (index -1) moves nothing.
				if (e.Effect == DragDropEffects.Move && rowIndexOfItemUnderMouseToDrop != -1)
				{
					butWriteToRadio.Visible = true;
					butAbandon.Visible = true;

					// The row is moved by swapping mem with its neighbour one step at a time.
					// Dragging slot 2 to slot 5 swaps mem 3 with 2, then 4 with 3, then 5 with 4:
					// the dragged row ends at 5, rows 3 to 5 move up to 2 to 4, and each touched
					// row is marked dirty. Each Select runs after the previous swap, so it finds
					// the row being carried.
					if (rowIndexFromMouseDown < rowIndexOfItemUnderMouseToDrop)
					{
					for (int i = rowIndexFromMouseDown + 1; i <= rowIndexOfItemUnderMouseToDrop; i++)
						{
							var row1 = frm1Handle.dtaMemchans.Select("mem=" + i + " AND bank=" + tabBanks.SelectedIndex).FirstOrDefault();
							var row2 = frm1Handle.dtaMemchans.Select("mem=" + (i - 1) + " AND bank=" + tabBanks.SelectedIndex).FirstOrDefault();
							int temp = (int)row2["mem"];
							row2["mem"] = row1["mem"];
							row1["mem"] = temp;
							row2["rowdirty"] = true;
							row1["rowdirty"] = true;
						}
					}
					else
					{
                    // Upward drags mirror this: from 5 to 2, mem 4 swaps with 5, then 3 with 4,
                    // then 2 with 3.
                    for (int i = rowIndexFromMouseDown - 1; i >= rowIndexOfItemUnderMouseToDrop; i--)
                        {
							var row1 = frm1Handle.dtaMemchans.Select("mem=" + i + " AND bank=" + tabBanks.SelectedIndex).FirstOrDefault();
							var row2 = frm1Handle.dtaMemchans.Select("mem=" + (i + 1) + " AND bank=" + tabBanks.SelectedIndex).FirstOrDefault();
							int temp = (int)row2["mem"];
							row2["mem"] = row1["mem"];
							row1["mem"] = temp;
							row2["rowdirty"] = true;
							row1["rowdirty"] = true;
						}
					}
				}
		}

		private void BankGrid_DragEnter(object sender, DragEventArgs e)
		{
			
		}

		/// <summary>
		/// Builds the row menu on each right-click. The clicked row is selected so that
		/// SelectedRows[0] in the menu handlers refers to it; a click off the rows leaves the
		/// selection as it was.
		/// </summary>
		private void BankGrid_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// build the context menu
				ContextMenu ctx = new ContextMenu();

				MenuItem menuItem1 = new MenuItem("Insert");
				menuItem1.Click += new EventHandler(MItemIns_Click);
				// Insert pushes every later slot down one, so it is offered only while the last
				// slot, row 49, has no frequency.
				if (bankGrid.Rows[49].Cells["freq"].Value.ToString().Trim().Length == 0)
				{
					menuItem1.Enabled = true;
                }
				else
				{
					menuItem1.Enabled = false;
				}
				ctx.MenuItems.Add(menuItem1);

                MenuItem menuItem2 = new MenuItem("Delete");
                menuItem2.Click += new EventHandler(MItemDel_Click);
                ctx.MenuItems.Add(menuItem2);

                int iRow = bankGrid.HitTest(e.X, e.Y).RowIndex;
				if (iRow >= 0)
				{
					bankGrid.ClearSelection();
					bankGrid.Rows[iRow].Selected = true;
				}
				ctx.Show(bankGrid, new Point(e.X, e.Y));
			}
		}

		/// <summary>
		/// Inserts a blank slot at the selected row: inserting at 10 renumbers slots 10 to 49 as 11
		/// to 50 and gives the new row mem 10.
		/// </summary>
		private void MItemIns_Click(object sender, EventArgs e)
		{
			int iMem = bankGrid.SelectedRows[0].Index;

			DataRow iRow = frm1Handle.dtaMemchans.NewRow();
			iRow["mem"] = iMem;
			iRow["bank"] = tabBanks.SelectedIndex;
			iRow["rowdirty"] = true;
			iRow["rowdelete"] = true;
			// Runs before the new row is added, so the new row is not renumbered along with the
			// later slots.
			var laterRows = frm1Handle.dtaMemchans.Select("mem >= " + iMem + " AND bank=" + tabBanks.SelectedIndex, "mem asc");
			foreach (var laterRow in laterRows)
			{
				laterRow["mem"] = (int)laterRow["mem"] + 1;
                laterRow["rowdirty"] = true;
			}
			frm1Handle.dtaMemchans.Rows.InsertAt(iRow, iMem);
			// Grid index 50 holds the row now numbered 50, the former last slot.
			bankGrid.Rows.RemoveAt(50);  // Shouldn't be needed
			butWriteToRadio.Visible = true;
			butAbandon.Visible = true;
			butWriteToRadio.Visible = true;
			butAbandon.Visible = true;
		}

		/// <summary>
		/// Deletes the selected slot and moves later slots up by one. Deleting slot 3 when slots 0
		/// to 6 are filled renumbers 4 to 49 as 3 to 48; the last filled slot is then 5, and that
		/// row is flagged rowdelete.
		/// </summary>
		private void MItemDel_Click(object sender, EventArgs e)
		{
			var iMem = bankGrid.SelectedRows[0].Index;
			frm1Handle.dtaMemchans.Select("mem=" + iMem + " AND bank=" + tabBanks.SelectedIndex).FirstOrDefault().Delete();
			var iMemCur = iMem - 1;
			// Select returns current rows only by default, so the row just deleted is not among
			// them.
			var laterRows = frm1Handle.dtaMemchans.Select("mem >= " + iMem + " AND bank=" + tabBanks.SelectedIndex, "mem asc");
			foreach (var laterRow in laterRows)
			{
				laterRow["mem"] = (int)laterRow["mem"] - 1;
				laterRow["rowdirty"] = true;
				if (laterRow["freq"].ToString().Trim().Length > 0 || laterRow["name"].ToString().Trim().Length > 0)
				{
					iMemCur = (int)laterRow["mem"];
				}
			}
			// Deleting slot 0 with nothing filled after it leaves iMemCur at -1, which has no row.
			var irow = frm1Handle.dtaMemchans.Select("mem = " + iMemCur + " AND bank=" + tabBanks.SelectedIndex, "mem asc").FirstOrDefault();
			if (irow != null)
			{
				irow["rowdirty"] = true;
				irow["rowdelete"] = true;
			}
			// A blank slot 49 is added so the bank keeps its full slot count after the shift.
			DataRow iRow = frm1Handle.dtaMemchans.NewRow();
			iRow["mem"] = 49;
			iRow["bank"] = tabBanks.SelectedIndex.ToString();
			iRow["rowdirty"] = true;
			iRow["rowdelete"] = true;
			frm1Handle.dtaMemchans.Rows.InsertAt(iRow, frm1Handle.dtaMemchans.Rows.Count - 1);
			butWriteToRadio.Visible = true;
			butAbandon.Visible = true;
		}

		private void BankGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			
		}

        /// <summary>
        /// Every formatted cell sets its row header to the two-digit row index, so row 7 shows
        /// "07".
        /// </summary>
        private void BankGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            dgv.Rows[e.RowIndex].HeaderCell.Value = e.RowIndex.ToString().PadLeft(2, '0');

            // Column 2 is mode: stored codes are shown by name. Code 01 also shows Auto, though
            // the mode list has no 01, and any other code is shown as stored.
            if (e.ColumnIndex == 2)
            {
                switch (e.Value)
                {
                    case "00":
                    case "01":
                        e.Value = "Auto"; break;
                    case "10":
                        e.Value = "D-Star"; break;
                    case "20":
                        e.Value = "Yaesu"; break;
                    case "30":
                        e.Value = "Alinco"; break;
                    case "40":
                        e.Value = "NXDN"; break;
                    case "50":
                        e.Value = "P-25"; break;
                    case "60":
                        e.Value = "dPMR"; break;
                    case "70":
                        e.Value = "DMR"; break;
                    case "90":
                        e.Value = "Tetra-TC"; break;
                    case "80":
                        e.Value = "Tetra-DM"; break;
                    case "F0":
                        e.Value = "FM"; break;
                    case "F1":
                        e.Value = "AM"; break;
                    case "F2":
                        e.Value = "SAH"; break;
                    case "F3":
                        e.Value = "SAL"; break;
                    case "F4":
                        e.Value = "USB"; break;
                    case "F5":
                        e.Value = "LSB"; break;
                    case "F6":
                        e.Value = "CW"; break;
                }
            }
        }

		/// <summary>
		/// Also called directly by frmTabReset with null event args; only the sender is used.
		/// </summary>
		private void tabBanks_SelectedIndexChanged(object sender, EventArgs e)
		{
			TabControl iT = (TabControl)sender;

			if (iT.SelectedTab != null)
			{
				// selected tab changed. The Abandon snapshot is taken only while no channel edit is
				// unsaved, so it never holds the edits Abandon is to discard.
				if (frm1Handle.dtaMemchans.Select("rowdirty = true").Count() == 0)
				{
					frm1Handle.dtaMemchanslastsave = frm1Handle.dtaMemchans.Copy();
				}
				var bindingSource1 = new BindingSource();
				bindingSource1.DataSource = frm1Handle.dtaMemchans;
				// The bank number is padded to two digits, so tab 3 gives the filter "bank = 03".
				bindingSource1.Filter = "bank = " + iT.SelectedIndex.ToString().PadLeft(2, '0');
				bindingSource1.Sort = "mem";
				bankGrid.DataSource = bindingSource1;
				bankGrid.Dock = DockStyle.Fill;
				// Lays out the controls before the grid is added to the page.
				resize_form();
				iT.SelectedTab.Controls.Add(bankGrid);
            }


        }

        /// <summary>
        /// Places controls at fixed offsets from the form size; at width 812, butOpen.Left is 685,
        /// the slider is 678 wide, panel1.Left is 726 and tabBanks is 724 wide.
        /// </summary>
        private void resize_form()
		{
			tabBanks.Height = Convert.ToInt32(this.Height - 120);
			butOpen.Left = Convert.ToInt32(this.Width - 127);
			tabSlider.Width = Convert.ToInt32(butOpen.Left - 7);
			panel1.Left = Convert.ToInt32(this.Width - 86);
			tabBanks.Width = Convert.ToInt32(this.Width - 88);
			pnlBottom.Top = Convert.ToInt32(this.Height - 90);
		}

		/// <summary>
		/// Shows a message for two seconds and then restores the label's previous text and
		/// visibility. The thread only starts the work: the whole delegate, pause included, runs on
		/// the UI thread through Invoke, and Application.DoEvents lets the label paint before the
		/// pause.
		/// </summary>
		private void funcLabMessage(string strMess)
		{
			Thread thrLab = new Thread(delegate ()
			{
				this.Invoke((MethodInvoker)delegate
				{
					var strOld = labMessage.Text;
					var boolOld = labMessage.Visible;
					labMessage.Text = strMess;
					labMessage.Visible = true;
					Application.DoEvents();
					labMessage.BringToFront();
					Thread.Sleep(2000);
					labMessage.Visible = boolOld;
					labMessage.Text = strOld;
				});
			});
			thrLab.Start();
		}
		/// <summary>
		/// Every close is cancelled. With unsaved channel rows or bank flags the user is told to
		/// save, and while the send queue is non-empty to wait; otherwise the form is only hidden,
		/// so the instance and its state are kept for the next showing.
		/// </summary>
		private void MemManager_FormClosing(object sender, FormClosingEventArgs e)
		{
			bool booDirty = false;
			for (int i = 0; i < 40; i++)
			{
				if (booNameChg[i] || booDelBank[i])
				{
					booDirty = true;
				}
			}
			if (frm1Handle.dtaMemchans.Select("rowdirty = true").Count() > 0 || booDirty)
			{
				funcLabMessage("Please Save Changes");
				e.Cancel = true;
			}
			else if (frm1Handle.CountMemManagerSends() > 0)
			{
				funcLabMessage("Please Wait - Saving Changes");
				e.Cancel = true;
			}
			else
			{
				Visible = false;
				e.Cancel = true;
			}
		}

		// Fix tab controls and form size if resized
		private void MemManager_Activated(object sender, EventArgs e)
		{
			frmTabReset();
		}

		/// <summary>
		/// Rebinds the grid, then shows the slider and the open button only when the last tab's
		/// rectangle is not wholly inside the tab control, that is, when the tabs overflow the
		/// strip.
		/// </summary>
		private void frmTabReset()
		{
			tabBanks_SelectedIndexChanged(tabBanks, null);
			if (tabBanks.ClientRectangle.Contains(tabBanks.GetTabRect(tabBanks.TabCount - 1)))
			{
				butOpen.Visible = false;
				tabSlider.Visible = false;
			}
			else
			{
				butOpen.Visible = true;
				tabSlider.Visible = true;
			}
		}

		private void MemManager_Resize(object sender, EventArgs e)
		{
			resize_form();
		}

		/// <summary>
		/// Runs on a worker thread and reaches controls only through Invoke. Bank renames and
		/// deletes are queued first, one bank at a time, waiting for the send queue to empty after
		/// each. A single *REG*MM2 follows if any bank changed. Then each dirty channel row is
		/// queued, *REG*MM3 is queued, and the progress bar tracks the queue until it empties.
		/// </summary>
		private void funcWriteChanges()
		{
			String Data = "";
			bool booReNum = false;
			for (int i = 0; i < 40; i++)
			{
				this.Invoke((MethodInvoker)delegate
				{
					labMessage.Text = "Renaming";
					labMessage.Visible = true;
					progWrites.Visible = true;
				});
				if (booNameChg[i])
				{
					booReNum = true;
					// Bank 3 renamed Home gives "MW03 THome" with TT before the name, that is
					// "MW03 TTHome" and a carriage return; the name is read from the tab text.
					Data = "MW" + i.ToString().PadLeft(2, '0') + " TT" + tabBanks.TabPages[i].Text.Trim() + "\r";
					frm1Handle.AddSendCommand(Data, true, 0, true);
					// The bank table is bound to the main window's bank list, so it is changed on
					// the UI thread. Its row is found by bank number: banks missing at load are
					// appended from 39 down, so a row's position need not be its bank.
					this.Invoke((MethodInvoker)delegate
					{
						DataRow bankRow = frm1Handle.dtaMembanks.Select("bank = " + i).FirstOrDefault();
						bankRow["bankname"] = tabBanks.TabPages[i].Text.Trim();
						bankRow["banknamecombo"] = i.ToString().PadLeft(2, '0') + ": " + tabBanks.TabPages[i].Text.Trim();
					});

					booNameChg[i] = false;
					Thread.Sleep(100);
					// Polls every 100 ms until CountMemManagerSends reports an empty queue.
					while (frm1Handle.CountMemManagerSends() > 0)
					{
						this.Invoke((MethodInvoker)delegate
						{
							labMessage.Text = "Updating Banks";
							labMessage.Visible = true;
							progWrites.Visible = true;
						});
						Thread.Sleep(100);
					}


				}
				if (booDelBank[i])
				{
					this.Invoke((MethodInvoker)delegate
					{
						labMessage.Text = "Deleting";
						labMessage.Visible = true;
						progWrites.Visible = true;
					});
					booReNum = true;
					// Bank 7 gives "MB07" followed by a carriage return.
					Data = "MB" + i.ToString().PadLeft(2, '0') + "\r";
					frm1Handle.AddSendCommand(Data, true, 0, true);
					booDelBank[i] = false;
					Thread.Sleep(100);
					while (frm1Handle.CountMemManagerSends() > 0)
					{
						this.Invoke((MethodInvoker)delegate
						{
							labMessage.Text = "Deleting Banks";
							labMessage.Visible = true;
							progWrites.Visible = true;
						});
						Thread.Sleep(100);
					}
				}
			}
			// Queued once after all bank changes, and only when at least one bank was renamed or
			// deleted.
			if (booReNum)
			{
				Thread.Sleep(500);
				Data = "*REG*MM2\r";
				frm1Handle.AddSendCommand(Data, false, 0, false);
				booReNum = false;
			}
			// The dirty rows are captured once here; the progress maximum is their count minus one
			// so that values 0 to n-1 fill the bar, for example 9 for 10 rows.
			var Rows = frm1Handle.dtaMemchans.Select("rowdirty = true");
			if (Rows.Count() > 0)
			{
				this.Invoke((MethodInvoker)delegate
				{
					progWrites.Minimum = 0;
					progWrites.Maximum = Rows.Count() - 1;
					labMessage.Text = "Preparing";
					labMessage.Visible = true;
					progWrites.Visible = true;
				});
                for (int r = 0; r < Rows.Count(); r++)
                {
                    dtLastLab = DateTime.Now.TimeOfDay.TotalMilliseconds;
                    this.Invoke((MethodInvoker)delegate
					{
                        progWrites.Value = r;
                    });
                    // A blank frequency gives the erase command; a filled one gives the full
                    // channel write.
                    if (Rows[r]["freq"].ToString().Trim().Length > 0)
                    {
                        // Bank 2, slot 5, pass set, freq "0145.50000", step "012.50", mode F0 and
                        // name Rpt give "MX0205 MP1 RF0145.50000 ST012.50 MD0F0 TTRpt" and a
                        // carriage return. Pass is compared with "True", the text form of a
                        // boolean true.
                        Data = "MX" + Rows[r]["bank"].ToString().PadLeft(2, '0') + Rows[r]["mem"].ToString().PadLeft(2, '0') + " MP" + (Rows[r]["pass"].ToString() == "True" ? "1" : "0") + " RF" + Rows[r]["freq"] + " ST" + Rows[r]["step"] + " MD0" + Rows[r]["mode"] + " TT" + Rows[r]["name"].ToString().Trim() + "\r";
                        LastCom = Data;
                        frm1Handle.AddSendCommand(Data, true, 0, true);
                        Thread.Sleep(100);
                    }
                    else
                    {
                        //data deletion command new spec for NM26P:  MQ00XY (delete bank 0 channelY)
                        Data = "MQ" + Rows[r]["bank"].ToString().PadLeft(2, '0') + Rows[r]["mem"].ToString().PadLeft(2, '0') + "\r";
                        frm1Handle.AddSendCommand(Data, true, 0, true);
                        Thread.Sleep(100);
                    }
                    // The flags are cleared once the command is queued, not when the radio has
                    // answered, and on the UI thread, since the grids are bound to these rows.
                    this.Invoke((MethodInvoker)delegate
                    {
                        Rows[r]["rowdirty"] = false;
                        Rows[r]["rowdelete"] = false;
                    });
                }
					// After all rows are queued, the maximum is set to the current queue length
					// and the bar shows how many have left; with 30 queued and 12 remaining it
					// shows 18. The queue is polled every 500 ms.
					Data = "*REG*MM3\r";
					frm1Handle.AddSendCommand(Data, false, 0, false);
					this.Invoke((MethodInvoker)delegate
					{
						labMessage.Text = "Sending Updates";
						progWrites.Maximum = frm1Handle.CountMemManagerSends();
					});
					while (frm1Handle.CountMemManagerSends() > 0)
					{
						this.Invoke((MethodInvoker)delegate
						{
							progWrites.Value = progWrites.Maximum - frm1Handle.CountMemManagerSends();
						});
						Thread.Sleep(500);
					}
			}
			this.Invoke((MethodInvoker)delegate
			{
				progWrites.Visible = false;
				labMessage.Visible = false;
				// The table now matches the radio, so Abandon goes back to it.
				if (frm1Handle.dtaMemchans.Select("rowdirty = true").Count() == 0) frm1Handle.dtaMemchanslastsave = frm1Handle.dtaMemchans.Copy();
			});
		}
		private void timerUpdMems_Tick(object sender, EventArgs e)
		{

		}


		/// <summary>
		/// Multiline shows every tab in stacked rows, so the slider is hidden then; the button
		/// image flips to match.
		/// </summary>
		private void butOpen_Click(object sender, EventArgs e)
		{
			if (tabBanks.Multiline)
			{
				butOpen.BackgroundImage = DV1_Control.Properties.Resources.dropdown;
				tabBanks.Multiline = false;
				tabSlider.Visible = true;
			}
			else
			{
				butOpen.BackgroundImage = DV1_Control.Properties.Resources.dropdown_up;
				tabBanks.Multiline = true;
				tabSlider.Visible = false;
			}
			resize_form();
		}


		/// <summary>
		/// Both tables go into one temporary DataSet so a single XML file holds them. A table can
		/// belong to only one DataSet, so Tables.Clear detaches them again afterwards. A cancelled
		/// dialog leaves FileName empty and nothing is written.
		/// </summary>
		private void butBackup_Click(object sender, EventArgs e)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add(frm1Handle.dtaMembanks);
			ds.Tables.Add(frm1Handle.dtaMemchans);

			SaveFileDialog SFD = new SaveFileDialog();
			SFD.Filter = "DV1 Backup|*.dv1";
			SFD.Title = "Save DV1 Memory Backup";
			SFD.ShowDialog();
			if (SFD.FileName != "")
			{
				using (Stream stream = SFD.OpenFile())
				{
					ds.WriteXml(stream);
				}
			}
			ds.Tables.Clear();
		}

		/// <summary>
		/// After confirmation, reads a backup into the live tables, rebuilds the tabs and queues
		/// every bank name and filled channel to the radio on a worker thread.
		/// </summary>
		private void butRestore_Click(object sender, EventArgs e)
		{
			OpenFileDialog OFD = new OpenFileDialog();
			OFD.Filter = "DV1 Backup|*.dv1";
			OFD.Title = "Open DV1 Memory Backup";
			OFD.ShowDialog();
			if (OFD.FileName != "")
			{
				if (MessageBox.Show("Are you sure you want to overwrite all radio memories with the select restore file?","OVERWRITE WARNING", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{ 
					if (OFD.CheckFileExists == true)
					{

						// The live tables are attached so ReadXml fills them by table name;
						// IgnoreSchema keeps only the columns the tables already have.
						DataSet ds = new DataSet();
						ds.Tables.Add(frm1Handle.dtaMembanks);
						ds.Tables.Add(frm1Handle.dtaMemchans);

						// Copies made before the tables are cleared, used to put the previous data
						// back if the file yields no rows.
						var dtaMembanks = new DataTable();
						dtaMembanks = frm1Handle.dtaMembanks.Copy();
						var dtaMemchans = new DataTable();
						dtaMemchans = frm1Handle.dtaMemchans.Copy();

						frm1Handle.dtaMembanks.Rows.Clear();
						frm1Handle.dtaMemchans.Rows.Clear();
						// The bank combo is unbound while its table is cleared and refilled, and
						// rebound to it afterwards.
						frm1Handle.comboMemBank.DataSource = null;
						using (Stream stream = OFD.OpenFile())
						{
							ds.ReadXml(stream, XmlReadMode.IgnoreSchema);
						}
						ds.Tables.Clear();
						frm1Handle.comboMemBank.DataSource = frm1Handle.dtaMembanks;
						frm1Handle.comboMemBank.ValueMember = "bank";
						frm1Handle.comboMemBank.DisplayMember = "banknamecombo";
						frm1Handle.comboMemBank.SelectedIndex = -1;

						// An empty bank or channel table after the read counts as a bad file: the
						// main form's tables are replaced with the saved copies and the combo is
						// rebound to the new table.
						if (frm1Handle.dtaMembanks.Rows.Count == 0 || frm1Handle.dtaMemchans.Rows.Count == 0)
						{

							frm1Handle.dtaMembanks = dtaMembanks.Copy();
							frm1Handle.dtaMemchans = dtaMemchans.Copy();

							frm1Handle.comboMemBank.DataSource = frm1Handle.dtaMembanks;
							frm1Handle.comboMemBank.ValueMember = "bank";
							frm1Handle.comboMemBank.DisplayMember = "banknamecombo";
							frm1Handle.comboMemBank.SelectedIndex = -1;

							MessageBox.Show("Error in import file");
						}
						else
						{
							// Rebuilds the bank tabs from the restored names by the same top-down
							// scan used in MemManager_Load.
							tabBanks.TabPages.Clear();
							Boolean booFilled = false;
							for (int i = 39; i >= 0; i--)
							{
								if (frm1Handle.dtaMembanks.Select("bank= " + i).Count() > 0)
								{
									String bankName = frm1Handle.dtaMembanks.Select("bank = " + i).FirstOrDefault()["bankname"].ToString().Trim();
									if (booFilled || (bankName.Trim().Length > 0))
									{
										tabBanks.TabPages.Insert(0, bankName);
										booFilled = true;
									}
								}
								else
								{
									DataRow iRow = frm1Handle.dtaMembanks.NewRow();
									iRow["bank"] = i;
									iRow["memempty"] = true;
									iRow["bankname"] = "";
									frm1Handle.dtaMembanks.Rows.Add(iRow);
								}
							}
							frmTabReset();
							tabBanks.SelectedIndex = 0;
							String Data = "";
							labMessage.Visible = true;
							var thrRename = new Thread(() =>
							{
								// A rename is queued for every tab, unnamed ones included, so bank
								// 5 with no name gives "MW05 TT" and a carriage return.
								for (int i = 0; i < tabBanks.TabCount; i++)
								{
									Data = "MW" + i.ToString().PadLeft(2, '0') + " TT" + tabBanks.TabPages[i].Text.Trim() + "\r";
									//write to eeprom
									frm1Handle.AddSendCommand(Data, true, 0, true);
								}
								Data = "*REG*MM2\r";
								frm1Handle.AddSendCommand(Data, false, 0, false);

								// freq > '' matches any non-empty frequency, so every stored
								// channel is rewritten and blank slots are not sent. The rows are
								// bound to the grids, so they are marked on the UI thread.
								this.Invoke((MethodInvoker)delegate
								{
									frm1Handle.dtaMemchans.Select("freq > ''").ToList().ForEach(r => r["rowdirty"] = true);  //This forces change block
								});

								funcWriteChanges();
							});
							thrRename.Start();
						}
					}
				}
			}
		}

		private void MemManager_VisibleChanged(object sender, EventArgs e)
		{
			
		}

		private void tabPage1_Click(object sender, EventArgs e)
		{

		}

		// Tabs
		private void tabBanks_ControlAdded(object sender, ControlEventArgs e)
		{
			// The slider range follows the page count each time a page is added; tabSlider_Scroll
			// uses the slider value directly as the tab index.
			tabSlider.Minimum = 0;
			tabSlider.Maximum = tabBanks.TabPages.Count;
		}

		private void tabSlider_Scroll(object sender, ScrollEventArgs e)
		{
			tabBanks.SelectedIndex = tabSlider.Value;
		}

        private void butExport_Click(object sender, EventArgs e)
        {
			ExportMems ExMems = new ExportMems();
			ExMems.frm1Handle = frm1Handle;
			ExMems.ShowDialog();
		}

		/// <summary>
		/// Replaces the channel table with a copy of the last snapshot and binds the grid to the
		/// new table with the same bank filter and sort; the bank flags are left as they are.
		/// </summary>
		private void butAbandon_Click(object sender, EventArgs e)
		{
			butWriteToRadio.Visible = false;
			butAbandon.Visible = false;

			frm1Handle.dtaMemchans = frm1Handle.dtaMemchanslastsave.Copy();
			var bindingSource1 = new BindingSource();
			bindingSource1.DataSource = frm1Handle.dtaMemchans;
			bindingSource1.Filter = "bank = " + tabBanks.SelectedIndex.ToString().PadLeft(2, '0');
			bindingSource1.Sort = "mem";
			bankGrid.DataSource = bindingSource1;
		}

		/// <summary>
		/// The write runs on its own thread, so the UI thread stays free to run the Invoke calls
		/// and repaint progress while funcWriteChanges sleeps and polls.
		/// </summary>
		private void butWriteToRadio_Click(object sender, EventArgs e)
		{
			butWriteToRadio.Visible = false;
			butAbandon.Visible = false;
			Thread thrWrite = new Thread(() =>
			{
				funcWriteChanges();
			});
			thrWrite.Start();
		}

		private void tabBanks_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
                 // Kept so the Rename and Delete Bank handlers can find the tab that was
                 // right-clicked.
                 eLoc = e.Location;

				ContextMenu cMenu = new ContextMenu();

				//Build the context menu
				MenuItem menuRename = new MenuItem("Rename");
				menuRename.Click += new EventHandler(MTabRename_Click);
				cMenu.MenuItems.Add(menuRename);

				MenuItem menuDel = new MenuItem("Delete Bank");
				menuDel.Click += new EventHandler(MTabDel_Click);
				cMenu.MenuItems.Add(menuDel);

				cMenu.Show(tabBanks, new Point(e.X, e.Y));
			}
		}

		/// <summary>
		/// Marks the bank under the click for deletion and blanks its tab text, bank row and combo
		/// text, for example "07: " for bank 7. Its channels are blanked with rowdirty false, so
		/// funcWriteChanges sends no channel commands for them.
		/// </summary>
		private void MTabDel_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < tabBanks.TabPages.Count; i++)
			{
				if (tabBanks.GetTabRect(i).Contains(eLoc))
				{
					booDelBank[i] = true;
					butWriteToRadio.Visible = true;
					butAbandon.Visible = true;
					tabBanks.TabPages[i].Text = "";
					DataRow bankRow = frm1Handle.dtaMembanks.Select("bank = " + i).FirstOrDefault();
					bankRow["bankname"] = "";
					bankRow["banknamecombo"] = i.ToString().PadLeft(2, '0') + ": ";
					// Reset channel dataset
					for (int c = 0; c < 50; c++)
					{
						// The bank is matched as quoted two-digit text, for example bank = '07'.
						frm1Handle.dtaMemchans.Select("bank = '" + i.ToString().PadLeft(2, '0') + "'").ToList().ForEach(r =>
						  {
							  r["rowdirty"] = false;
							  r["rowdelete"] = false;
							  r["pass"] = false;
							  r["name"] = "";
							  r["freq"] = "";
							  r["mode"] = "";
							  r["step"] = "";
						  });
					}
					break;
				}
			}
		}

		/// <summary>
		/// Opens the rename box over the tab under the right-click position and shows the save
		/// buttons.
		/// </summary>
		private void MTabRename_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < tabBanks.TabPages.Count; i++)
			{
				if (tabBanks.GetTabRect(i).Contains(eLoc))
				{
					iST = i;
					AddTextBoxToTab(tabBanks, i);
					butWriteToRadio.Visible = true;
					butAbandon.Visible = true;
					break;
				}
			}
		}

		/// <summary>
		/// The tab rectangle is converted from tab control coordinates to screen coordinates and
		/// then to the parent's, so the box added to the parent sits exactly over the tab header.
		/// Leaving the box commits non-blank text to tab iST and flags the rename; the box is then
		/// disposed.
		/// </summary>
		private TextBox AddTextBoxToTab(TabControl tabctl, int index = -1)
		{
			if (index < 0)
				index = tabctl.SelectedIndex; // put it on the current tab if nothing is specified.
			Rectangle rect = tabctl.GetTabRect(index);
            // translate the rectangle from the tab to screen
            rect = tabctl.RectangleToScreen(rect);

			// then translate it from the screen to tabctl's parent.
			rect = tabctl.Parent.RectangleToClient(rect);

			TextBox textBox = new TextBox();
			textBox.Height = 30;
			textBox.Font = tabctl.Font;
			textBox.Leave += (s, e) =>
			{
                if (textBox.Text.Trim().Length > 0)
                {
                    tabBanks.TabPages[iST].Text = textBox.Text;
                    booNameChg[iST] = true;
                }
                textBox.Dispose();
			};
			textBox.KeyPress += Box_KeyPress;

			// Give it the same bounds of the tab.
			textBox.SetBounds(rect.Left, rect.Top,
														   rect.Width, rect.Height);

			tabctl.Parent.Controls.Add(textBox);
			textBox.Text = tabBanks.TabPages[index].Text.Trim();

			textBox.BringToFront();
			textBox.Focus();
			return textBox;
		}

        /// <summary>
        /// Escape disposes the box without committing. Enter commits the text as typed, blank
        /// included, while Leave commits only non-blank text. The length limit matches the channel
        /// name cells at 12 characters.
        /// </summary>
        private void Box_KeyPress(object sender, KeyPressEventArgs e)
        {
			TextBox box = (TextBox)sender;
			if (e.KeyChar == (char)Keys.Escape)
			{
				box.Dispose();
			}
			if (e.KeyChar == (char)Keys.Enter)
			{
				tabBanks.TabPages[iST].Text = box.Text;
				booNameChg[iST] = true;
				box.Dispose();
			}
			if (box.Text.Trim().Length > 11)
			{
				if (e.KeyChar != 8)
					e.Handled = true;
			}
		}

		/// <summary>
		/// A click on the "+" tab adds a bank only if the tab before it is named, so banks are
		/// added in order without gaps. The blank tab is inserted before "+", selected, and given a
		/// rename box.
		/// </summary>
		private void tabBanks_MouseDown(object sender, MouseEventArgs e)
		{
			eLoc = e.Location;
			int lastIndex = tabBanks.TabCount - 1;
			if (tabBanks.TabPages[tabBanks.TabCount - 2].Text.Trim().Length > 0)
			{
				if (tabBanks.TabPages[tabBanks.TabCount - 1].Text == "+")
				{
					if (tabBanks.GetTabRect(lastIndex).Contains(e.Location))
					{
						tabBanks.TabPages.Insert(lastIndex, "");
						tabBanks.SelectedIndex = lastIndex;
						iST = lastIndex;
						AddTextBoxToTab(tabBanks, lastIndex);
                        // 40 bank tabs plus "+" make 41; the "+" at index 40 is then removed, so
                        // there are never more than 40 banks.
                        if (tabBanks.TabCount == 41)
                        {
							tabBanks.TabPages.Remove(tabBanks.TabPages[40]);
						}
					}
				}
			}
		}

		/// <summary>
		/// Cancelling selection of "+" keeps the grid off it; a click there is handled in
		/// tabBanks_MouseDown instead.
		/// </summary>
		private void tabBanks_Selecting(object sender, TabControlCancelEventArgs e)
		{
			if (tabBanks.TabCount > 0)
			{
				if (e.TabPageIndex == tabBanks.TabCount - 1)
				{
					if (tabBanks.TabPages[tabBanks.TabCount - 1].Text == "+")
					{
						e.Cancel = true;
					}
				}
			}
		}

		/// <summary>
		/// DoubleClick carries no position, so the tab is found from eLoc, set by the preceding
		/// MouseDown.
		/// </summary>
		private void tabBanks_DoubleClick(object sender, EventArgs e)
		{
			for (int i = 0; i < tabBanks.TabPages.Count; i++)
			{
				if (tabBanks.GetTabRect(i).Contains(eLoc))
				{
					iST = i;
					AddTextBoxToTab(tabBanks, i);
					butWriteToRadio.Visible = true;
					butAbandon.Visible = true;
					break;
				}
			}
		}

		private void butImport_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Function not yet available");
		}
	}
}
