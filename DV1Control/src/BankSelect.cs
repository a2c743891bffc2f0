/*
 * Shows the search banks from a FreqScope's dtSearch table in a read-only grid placed beside that
 * form, and lets the user pick one with a mouse click or Return. The chosen row's numeric From, To
 * and Step values and its bank tag are copied back into the scope's lower, upper and step fields
 * and its caption, and then the window closes; Escape closes it without copying anything. frmScope
 * must be assigned before the form loads, because Load and both handlers read from it.
 */
using System;
using System.Windows.Forms;

namespace DV1_Control
{
    public partial class BankSelect : Form
    {
        /// <summary>
        /// Owning scope form; it supplies the position, the dtSearch data and the controls that
        /// receive the chosen bank.
        /// </summary>
        public FreqScope frmScope;
        public BankSelect()
        {
            InitializeComponent();
        }


        private void grdSearch_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void BankSelect_Load(object sender, EventArgs e)
        {
            
            // Opens level with the scope, 100 pixels to the right of its left edge and at the same
            // height.
            this.Top = frmScope.Top;
            this.Left = frmScope.Left + 100;
            this.Height = frmScope.Height;
            grdSearch.RowHeadersVisible = false;
            grdSearch.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The columns are added by hand below, so automatic generation is turned off to keep
            // dtSearch's own columns from appearing as well.
            grdSearch.AutoGenerateColumns = false;
            grdSearch.DataSource = frmScope.dtSearch;

            // And map the columns explicitly
            DataGridViewTextBoxColumn col_tag = new DataGridViewTextBoxColumn();
            col_tag.DataPropertyName = "Tag";
            col_tag.HeaderText = "Bank";
            col_tag.Width = 70;
            col_tag.SortMode = DataGridViewColumnSortMode.NotSortable;
            grdSearch.Columns.Add(col_tag);

            DataGridViewTextBoxColumn col_from = new DataGridViewTextBoxColumn();
            col_from.DataPropertyName = "From";
            col_from.HeaderText = "From";
            col_from.Width = 70;
            col_from.SortMode = DataGridViewColumnSortMode.NotSortable;
            grdSearch.Columns.Add(col_from);

            DataGridViewTextBoxColumn col_to = new DataGridViewTextBoxColumn();
            col_to.DataPropertyName = "To";
            col_to.HeaderText = "To";
            col_to.Width = 70;
            col_to.SortMode = DataGridViewColumnSortMode.NotSortable;
            grdSearch.Columns.Add(col_to);

            DataGridViewTextBoxColumn col_step = new DataGridViewTextBoxColumn();
            col_step.DataPropertyName = "Step";
            col_step.HeaderText = "Step";
            col_step.Width = 70;
            col_step.SortMode = DataGridViewColumnSortMode.NotSortable;
            grdSearch.Columns.Add(col_step);

            DataGridViewTextBoxColumn col_mode = new DataGridViewTextBoxColumn();
            col_mode.DataPropertyName = "Mode";
            col_mode.HeaderText = "Mode";
            col_mode.Width = 70;
            col_mode.SortMode = DataGridViewColumnSortMode.NotSortable;
            grdSearch.Columns.Add(col_mode);

            // These hidden columns carry the numeric From, To and Step values. Because columns are
            // added in this order, they sit at cell indices 5, 6 and 7, which the click and Return
            // handlers read, while the bank tag is index 0; reordering these adds shifts those
            // indices.
            DataGridViewTextBoxColumn col_fromnum = new DataGridViewTextBoxColumn();
            col_fromnum.DataPropertyName = "Fromnum";
            col_fromnum.HeaderText = "From";
            col_fromnum.Visible = false;
            grdSearch.Columns.Add(col_fromnum);

            DataGridViewTextBoxColumn col_tonum = new DataGridViewTextBoxColumn();
            col_tonum.DataPropertyName = "Tonum";
            col_tonum.HeaderText = "To";
            col_tonum.Visible = false;
            grdSearch.Columns.Add(col_tonum);

            DataGridViewTextBoxColumn col_stepnum = new DataGridViewTextBoxColumn();
            col_stepnum.DataPropertyName = "Stepnum";
            col_stepnum.HeaderText = "Stepnum";
            col_stepnum.Visible = false;
            grdSearch.Columns.Add(col_stepnum);

            // Clears the row the grid selects when it binds, so nothing counts as chosen until the
            // user picks a row.
            grdSearch.ClearSelection();
            
        }

        /// <summary>
        /// Any click in the grid closes the form; the selection is copied to the scope only when a
        /// row is selected, so a click with nothing selected just dismisses it.
        /// </summary>
        private void grdSearch_MouseClick(object sender, MouseEventArgs e)
        {
            if(grdSearch.SelectedRows.Count > 0)
            {
                // Each value is copied as text through ToString, which needs a non-null cell
                // value.
                frmScope.txtLower.Text = grdSearch.CurrentRow.Cells[5].Value.ToString();
                frmScope.txtUpper.Text = grdSearch.CurrentRow.Cells[6].Value.ToString();
                frmScope.comboStep.Text = grdSearch.CurrentRow.Cells[7].Value.ToString();
                frmScope.Text = "Frequency Scope : Based on " + grdSearch.CurrentRow.Cells[0].Value.ToString() + " search bank";

            }
            Close();
        }

        private void grdSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        private void grdSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without copying; SuppressKeyPress keeps the key from going on as a
            // KeyPress.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                e.SuppressKeyPress = true;
            }
            // Return follows the same path as a mouse click: copy the selected row if there is
            // one, then close.
            if (e.KeyCode == Keys.Return)
            {
                if (grdSearch.SelectedRows.Count > 0)
                {
                    frmScope.txtLower.Text = grdSearch.CurrentRow.Cells[5].Value.ToString();
                    frmScope.txtUpper.Text = grdSearch.CurrentRow.Cells[6].Value.ToString();
                    frmScope.comboStep.Text = grdSearch.CurrentRow.Cells[7].Value.ToString();
                    frmScope.Text = "Frequency Scope : Based on " + grdSearch.CurrentRow.Cells[0].Value.ToString() + " search bank";
                }
                Close();
                e.SuppressKeyPress = true;
            }
        }
    }
}
