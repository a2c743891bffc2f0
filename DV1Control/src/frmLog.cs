/*
 * Keeps a grid of heard frequencies sorted by ascending value, where repeat reports update an
 * existing row rather than adding another. From a selected row the user can tune the radio through
 * Form1's send queue, or open frmAddMem to store the row in a memory bank. Both handles must be
 * assigned before rows are logged or cells are hovered, because adding a row, tuning and building
 * tooltips all call through them. Closing only hides the form, so one instance lasts for the whole
 * session and keeps its rows.
 */
using SharedF;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;



namespace DV1_Control
{
    public partial class frmLog : Form
    {
        /// <summary>
        /// Used to look up a memory name by frequency, to queue radio commands, and to supply the
        /// memory bank list for the add dialog.
        /// </summary>
        public Form1 frm1Handle;
        public frmFreqInfo frmFreqInfoHandle;
        /// <summary>
        /// Backing field for VFOSearchMode; the tune button flips it directly, repainting the
        /// button the same way the setter does.
        /// </summary>
        bool booVFOSearchMode;




        /// <summary>
        /// While true, each change of the selected row queues a tune command; the yellow button
        /// shows that state.
        /// </summary>
        public bool VFOSearchMode
        {
            get
            {
                return booVFOSearchMode;
            }

            set
            {
                booVFOSearchMode = value;

                if (booVFOSearchMode == false)
                {
                    buttunetofound.BackColor = System.Drawing.Color.Empty;
                    buttunetofound.UseVisualStyleBackColor = true;
                }
                else
                {
                    buttunetofound.BackColor = System.Drawing.Color.Yellow;
                }



            }
        }

        public frmLog()
        {
            InitializeComponent();
            Form1.funcShowCellTips(gridLogView);

        }

        private void gridLogView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Inserts at the sorted position or merges into a row with the same frequency. Example:
        /// with rows 145.500 and 146.000, a report for 145.800 passes row 0, finds 146.000 greater
        /// at i=1, and is inserted at index 1.
        /// </summary>
        public void funcAddToLog(string freq, string mode, int sigstrength, string moderaw)
        {

            // A blank mode drops the report; mode must not be null or Trim throws.
            if (mode.Trim().Length == 0)
            {
                //skip nulls
                return;
            }

            // moderaw needs at least three characters or Substring throws; the code built here
            // fills the hidden rawmode column and follows " MD" in tune commands.
            moderaw = moderaw.Substring(0, 1) + moderaw.Substring(0, 1) + moderaw.Substring(2, 1);


            // On an empty grid the row goes straight to index 0, with first and last heard set to
            // the same time.
            if ((gridLogView.RowCount == 0))
            {


                DataGridViewRow r = new DataGridViewRow();
                r.CreateCells(gridLogView);
                r.Cells[0].Value = freq;
                r.Cells[1].Value = mode;
                r.Cells[2].Value = DateTime.Now.ToString("dd MMM H:mm");
                r.Cells[3].Value = DateTime.Now.ToString("dd MMM H:mm");
                r.Cells[4].Value = frm1Handle.funcFindMemByFreq(freq);
                r.Cells[5].Value = sigstrength.ToString();
                // Hits start as the string "1", but increments store an int; Convert.ToInt32 reads
                // either form.
                r.Cells[6].Value = "1";
                r.Cells[8].Value = moderaw;
                gridLogView.Rows.Insert(0, r);
            }
            else
            {


                for (int i = 0; i < gridLogView.RowCount; i++)
                {

                    if ((string)gridLogView.Rows[i].Cells[0].Value == freq)
                    {

                        // Same frequency and mode: only last heard and hits change, and signal
                        // keeps its first value.
                        if ((string)gridLogView.Rows[i].Cells[1].Value == mode)
                        {
                            gridLogView.Rows[i].Cells[3].Value = DateTime.Now.ToString("dd MMM H:mm");
                            gridLogView.Rows[i].Cells[6].Value = Convert.ToInt32(gridLogView.Rows[i].Cells[6].Value) + 1;
                            return;
                        }
                        else
                        {
                            // An FM row is taken over by the new mode and raw code; first heard
                            // and signal stay as they were.
                            if ((string)gridLogView.Rows[i].Cells[1].Value == "FM")
                            {
                                gridLogView.Rows[i].Cells[3].Value = DateTime.Now.ToString("dd MMM H:mm");
                                gridLogView.Rows[i].Cells[1].Value = mode;
                                gridLogView.Rows[i].Cells[6].Value = Convert.ToInt32(gridLogView.Rows[i].Cells[6].Value) + 1;
                                gridLogView.Rows[i].Cells[8].Value = moderaw;

                                return;

                            }
                            else
                            {
                                // A new FM report for a frequency already logged under another
                                // mode is dropped. When neither mode is FM, control falls through
                                // to the ordering test.
                                if (((string)gridLogView.Rows[i].Cells[0].Value == freq) && (mode == "FM"))
                                {

                                    return;
                                }
                            }

                        }
                    }

                    // Both values are parsed with English culture, so frequencies must use a dot
                    // as decimal point. An equal frequency is never greater, so a same-frequency
                    // report with a different non-FM mode goes in after that row as a second
                    // entry.
                    if (Convert.ToDecimal(gridLogView.Rows[i].Cells[0].Value, CultureInfo.GetCultureInfo("en")) > Convert.ToDecimal(freq, CultureInfo.GetCultureInfo("en")))
                    {

                        DataGridViewRow r = new DataGridViewRow();
                        r.CreateCells(gridLogView);
                        r.Cells[0].Value = freq;
                        r.Cells[1].Value = mode;
                        r.Cells[2].Value = DateTime.Now.ToString("dd MMM H:mm");
                        r.Cells[3].Value = DateTime.Now.ToString("dd MMM H:mm");
                        r.Cells[4].Value = frm1Handle.funcFindMemByFreq(freq);
                        r.Cells[5].Value = sigstrength.ToString();
                        r.Cells[6].Value = "1";
                        r.Cells[8].Value = moderaw;
                        gridLogView.Rows.Insert(i, r);

                        return;
                    }
                }

                // No logged frequency is higher, so the new row goes at the end.
                DataGridViewRow myrow = new DataGridViewRow();
                myrow.CreateCells(gridLogView);
                myrow.Cells[0].Value = freq;
                myrow.Cells[1].Value = mode;
                myrow.Cells[2].Value = DateTime.Now.ToString("dd MMM H:mm");
                myrow.Cells[3].Value = DateTime.Now.ToString("dd MMM H:mm");
                myrow.Cells[4].Value = frm1Handle.funcFindMemByFreq(freq);
                myrow.Cells[5].Value = sigstrength.ToString();
                myrow.Cells[6].Value = "1";
                myrow.Cells[8].Value = moderaw;
                gridLogView.Rows.Insert(gridLogView.RowCount, myrow);


            }

        }

        private void frmLog_Load(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            gridLogView.Rows.Clear();
        }

        /// <summary>
        /// Cancelling the close and hiding keeps the instance and its rows alive; the window
        /// position is saved first so it can be restored.
        /// </summary>
        private void frmLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            SharedFuncs.regWrite("Windows", "LogTop", this.Top.ToString());
            SharedFuncs.regWrite("Windows", "LogLeft", this.Left.ToString());
            this.Hide();
            e.Cancel = true;
        }

        private void buttunetofound_Click(object sender, EventArgs e)
        {
            string lastcom = null;

            if (booVFOSearchMode == true)
            {
                booVFOSearchMode = false;
                buttunetofound.BackColor = System.Drawing.Color.Empty;
                buttunetofound.UseVisualStyleBackColor = true;
            }
            else
            {
                booVFOSearchMode = true;
                buttunetofound.BackColor = System.Drawing.Color.Yellow;
            }

            // The tune command is sent on every click, whichever state the toggle is now in, when
            // there is a row to tune to.
            if (gridLogView.CurrentRow != null)
            {
                // Example: a row with frequency 145.500 and raw code ABC gives "VFZ RF145.500
                // MDABC\r".
                lastcom = "VFZ RF" + gridLogView.CurrentRow.Cells[0].Value + " MD" + gridLogView.CurrentRow.Cells[8].Value + "\r";
                frm1Handle.AddSendCommand(lastcom, false, 0, false);
            }
        }

        private void gridLogView_SelectionChanged(object sender, EventArgs e)
        {
            string lastcom = null;
            // Add to Memory shows only when no row is selected or the selected row's memory cell
            // is empty; that cell must hold a non-null value here.
            if (gridLogView.CurrentRow != null && gridLogView.CurrentRow.Cells[4].Value.ToString().Length > 0)
            {
                butAddFoundFreq.Visible = false;
            }
            else
            {
                butAddFoundFreq.Visible = true;
            }


            // In search mode, moving the selection, for example with arrow keys, retunes at once.
            if (booVFOSearchMode == true && gridLogView.CurrentRow != null)
            {
                lastcom = "VFZ RF" + gridLogView.CurrentRow.Cells[0].Value + " MD" + gridLogView.CurrentRow.Cells[8].Value + "\r";
                frm1Handle.AddSendCommand(lastcom, false, 0, false);
            }

        }

        private void butAddFoundFreq_Click(object sender, EventArgs e)
        {
            // The button also shows on an empty or cleared log, where there is no row to add.
            if (gridLogView.CurrentRow == null)
            {
                return;
            }

            // The dialog shares Form1's memory bank data source, so it lists the same banks; it is
            // disposed once the modal call returns.
            frmAddMem myfrm = new frmAddMem();
            myfrm.labFreq.Text = gridLogView.CurrentRow.Cells[0].Value.ToString();
            myfrm.labMode.Text = gridLogView.CurrentRow.Cells[1].Value.ToString();
            myfrm.labModetext.Text = gridLogView.CurrentRow.Cells[8].Value.ToString();
            myfrm.frm1Handle = frm1Handle;
            myfrm.comboMemBank.DataSource = frm1Handle.comboMemBank.DataSource;
            myfrm.comboMemBank.ValueMember = frm1Handle.comboMemBank.ValueMember;
            myfrm.comboMemBank.DisplayMember = frm1Handle.comboMemBank.DisplayMember;
            myfrm.ShowDialog();
            myfrm.Dispose();
        }

        /// <summary>
        /// A row logged before its frequency was stored in memory picks up the memory name when the
        /// user leaves it.
        /// </summary>
        private void gridLogView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            //If the memory cell is blank then look it up
            if (gridLogView.Rows[e.RowIndex].Cells[4].Value.ToString().Trim().Length == 0)
            {
                gridLogView.Rows[e.RowIndex].Cells[4].Value = frm1Handle.funcFindMemByFreq(gridLogView.Rows[e.RowIndex].Cells[0].Value.ToString());
            }
        }

        private void gridLogView_MouseHover(object sender, EventArgs e)
        {

            // Focuses this window when the mouse rests over the grid without a click.
            if (!this.ContainsFocus)
            {
                this.Focus();
            }
        }

        private void gridLogView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1 and have no row to describe.
            if (e.RowIndex != -1 & e.ColumnIndex != -1)
            {
                DataGridViewCell cell;
                string mytip = "";

                cell = gridLogView.Rows[e.RowIndex].Cells[e.ColumnIndex];

                // Every cell in a row gets the same tip, built from that row's frequency and
                // rebuilt on each entry.
                mytip = frmFreqInfoHandle.funcGetMatches(gridLogView.Rows[e.RowIndex].Cells[0].Value.ToString(), 5, true);
                gridLogView.ShowCellToolTips = true;
                cell.ToolTipText = mytip;
            }
        }

        private void gridLogView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }
    }
}
