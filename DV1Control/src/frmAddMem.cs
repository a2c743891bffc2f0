/*
 * Saves the frequency and mode shown in labFreq and labModetext into a memory channel of a chosen
 * bank, both on the radio and in Form1's dtaMemchans table. Picking a bank fills the channel list
 * and works out the next free channel, and the radio buttons switch between using that channel and
 * one picked from the list. On ADD the bank and tag are checked, an MX command is queued through
 * AddSendCommand, the matching dtaMemchans row is updated or added, a further command is queued
 * and the form closes. frm1Handle must be set before the form is shown, because activation and the
 * handlers use it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DV1_Control
{
    public partial class frmAddMem : Form
    {
        /// <summary>
        /// Main form whose command queue, memory table and last-used bank this form reads and
        /// writes.
        /// </summary>
        public Form1 frm1Handle;

        public frmAddMem()
        {
            InitializeComponent();
        }


        private void frmAddMem_Load(object sender, EventArgs e)
        {


        }

        private void comboMemBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the label first matters: the loop below treats an empty label as meaning no
            // free channel has been found yet.
            labFreechan.Text = "";
            cmbChanlist.Items.Clear();
            int iLastnum = 0;
            // Walks the chosen bank's rows in ascending mem order; the combo's index is used
            // directly as the bank number.
            frm1Handle.dtaMemchans.Select("bank=" + comboMemBank.SelectedIndex, "mem asc").ToList().ForEach(r =>
            {
            // Each entry shows the two-digit memory number and its name, so mem 7 named "Air"
            // gives "07: Air".
            cmbChanlist.Items.Add(r["mem"].ToString().PadLeft(2, '0') + ": " + r["name"]);

                // Until a free channel is found, iLastnum follows each mem seen and the first row
                // with a blank freq becomes the free channel; after that this check skips both.
                // The (int) cast needs the mem column to hold Int32 values.
                if (labFreechan.Text.Trim().Length == 0)
                {
                    iLastnum = (int)r["mem"];
                    if (r["freq"].ToString().Trim().Length == 0)
                    {
                        labFreechan.Text = r["mem"].ToString().PadLeft(2, '0');
                    }
                    
                }
                });
            // With no blank row, the number after the last one is used, unpadded: mems 0 to 4 all
            // in use give "5", and an empty bank gives "1" because iLastnum starts at 0.
            if (labFreechan.Text.Trim().Length == 0)
            {
                labFreechan.Text = (++iLastnum).ToString(); 
            }
        }

        private void cmbChanlist_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void butAddMem_Click(object sender, EventArgs e)
        {
            string sCmd = "";
            // Stored before the checks, so a -1 can be stored too; frmAddMem_Activated reselects
            // this bank the next time the form is activated, unless it is -1.
            frm1Handle.intLastMemBank = comboMemBank.SelectedIndex;

            if (comboMemBank.SelectedIndex == -1)
            {
                MessageBox.Show("Select a Bank for this channel");
                return;
            }

            // Same 12-character limit that txtMemtag_TextChanged flags while typing.
            if (txtMemtag.Text.Trim().Length == 0 || txtMemtag.Text.Trim().Length > 12)
            {
                MessageBox.Show("Enter a tag for this channel, 12 Characters Maximum");
                return;
            }
            //MX 00 01 MP0 RF4458500 ST012.50 MD2 TT Testar

            if (radioUseNext.Checked)
            {
                // Builds the channel write: two-digit bank and channel with no separator between
                // them, then the frequency text, a fixed 012.50 step, the mode text and the tag,
                // ended by a carriage return; bank 1 with free channel "5" starts "MX0105 MP0 RF".
                sCmd = "MX" + comboMemBank.SelectedIndex.ToString().PadLeft(2, '0') + labFreechan.Text.PadLeft(2, '0') + " MP0 RF" + labFreq.Text.Trim() + " ST012.50 MD" + labModetext.Text.Trim() + " TT" + txtMemtag.Text.Trim() + "\r";
                frm1Handle.AddSendCommand(sCmd, true, 0, false);
                // Keeps the local table in step with the queued write: an existing row for that
                // bank and channel is overwritten, otherwise a new row is added. Convert.ToInt32
                // turns a label such as "05" back into 5.
                if (frm1Handle.dtaMemchans.Select("bank= " + comboMemBank.SelectedIndex + " AND mem = " + Convert.ToInt32(labFreechan.Text)).Count() > 0)
                {
                    DataRow drw = frm1Handle.dtaMemchans.Select("bank= " + comboMemBank.SelectedIndex + " AND mem = " + Convert.ToInt32(labFreechan.Text)).FirstOrDefault();
                    drw["name"] = txtMemtag.Text.Trim();
                    drw["freq"] = labFreq.Text.Trim();
                    // The stored mode is the two characters after the first one of labModetext, so
                    // that text must be at least three characters long after trimming or Substring
                    // throws.
                    drw["mode"] = labModetext.Text.Trim().Substring(1, 2); ;
                    drw["step"] = "012.50";
                    drw["pass"] = false;
                    drw["rowdirty"] = false;
                }
                else
                {
                    DataRow drw = frm1Handle.dtaMemchans.NewRow();
                    drw["bank"] = comboMemBank.SelectedIndex;
                    drw["mem"] = Convert.ToInt32(labFreechan.Text);
                    drw["name"] = txtMemtag.Text.Trim();
                    drw["freq"] = labFreq.Text.Trim();
                    drw["mode"] = labModetext.Text.Trim().Substring(1, 2); ;
                    drw["step"] = "012.50";
                    drw["pass"] = false;
                    drw["rowdirty"] = false;
                    frm1Handle.dtaMemchans.Rows.Add(drw);
                }
            }
            else
            {
                // In select mode a channel must be picked from the list before anything is sent.
                if (cmbChanlist.SelectedIndex == -1)
                {
                    MessageBox.Show("Select a channel");
                    return;
                }
                // Here the list position is used as the channel number, which matches a row's mem
                // only when the bank's rows run from 0 without gaps.
                sCmd = "MX" + comboMemBank.SelectedIndex.ToString().PadLeft(2, '0') + cmbChanlist.SelectedIndex.ToString().PadLeft(2, '0') + " MP0 RF" + labFreq.Text.Trim() + " ST012.50 MD" + labModetext.Text.Trim() + " TT" + txtMemtag.Text.Trim() + "\r";

                frm1Handle.AddSendCommand(sCmd, false, 0, false);

                if (frm1Handle.dtaMemchans.Select("bank= " + comboMemBank.SelectedIndex + " AND mem = " + cmbChanlist.SelectedIndex).Count() > 0)
                {
                    DataRow drw = frm1Handle.dtaMemchans.Select("bank= " + comboMemBank.SelectedIndex + " AND mem = " + cmbChanlist.SelectedIndex).FirstOrDefault();
                    drw["name"] = txtMemtag.Text.Trim();
                    drw["freq"] = labFreq.Text.Trim();
                    drw["mode"] = labModetext.Text.Trim().Substring(1, 2);
                    drw["step"] = "012.50";
                    drw["pass"] = false;
                    drw["rowdirty"] = false;
                }
                else
                {
                    DataRow drw = frm1Handle.dtaMemchans.NewRow();
                    drw["bank"] = comboMemBank.SelectedIndex;
                    drw["mem"] = cmbChanlist.SelectedIndex;
                    drw["name"] = txtMemtag.Text.Trim();
                    drw["freq"] = labFreq.Text.Trim();
                    drw["mode"] = labModetext.Text.Trim().Substring(1, 2);
                    drw["step"] = "012.50";
                    drw["pass"] = false;
                    drw["rowdirty"] = false;
                    frm1Handle.dtaMemchans.Rows.Add(drw);
                }
            }
            // Queued after the channel write on both paths, just before the form closes.
            sCmd = "*REG*MM3\r";
            frm1Handle.AddSendCommand(sCmd, false, 0, false);
            Close();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            
        }

        /// <summary>
        /// Both radio handlers apply the same rules: next-free mode shows the free-channel label
        /// and hides and disables the list, and select mode does the reverse.
        /// </summary>
        private void radioUseSelected_CheckedChanged(object sender, EventArgs e)
        {
            if (radioUseNext.Checked)
            {
                labFreechan.ForeColor = Color.Red;
                label5.ForeColor = Color.Black;
                cmbChanlist.ForeColor = Color.Red;
                cmbChanlist.Enabled = false;
            }
            else
            {
                labFreechan.ForeColor = Color.LightGray;
                label5.ForeColor = Color.LightGray;
                cmbChanlist.ForeColor = Color.Red;
                cmbChanlist.Enabled = true;
            }

            if (radioUseSelected.Checked)
            {
                cmbChanlist.Visible = true;
                label5.Visible = false;
                labFreechan.Visible = false;
            }

            if (radioUseNext.Checked)
            {
                cmbChanlist.Visible = false;
                label5.Visible = true;
                labFreechan.Visible = true;
            }

        }

        private void radioUseNext_CheckedChanged(object sender, EventArgs e)
        {
            if (radioUseSelected.Checked)
            {
                cmbChanlist.Visible = true;
                label5.Visible = false;
                labFreechan.Visible = false;
            }

            if (radioUseNext.Checked)
            {
                cmbChanlist.Visible = false;
                label5.Visible = true;
                labFreechan.Visible = true;
            }

            if (radioUseNext.Checked)
            {
                labFreechan.ForeColor = Color.Red;
                label5.ForeColor = Color.Black;
                cmbChanlist.ForeColor = Color.Red;
                cmbChanlist.Enabled = false;
            }
            else
            {
                labFreechan.ForeColor = Color.LightGray;
                label5.ForeColor = Color.LightGray;
                cmbChanlist.ForeColor = Color.Red;
                cmbChanlist.Enabled = true;
            }

        }

        /// <summary>
        /// Only a live warning; the tag is actually rejected in butAddMem_Click.
        /// </summary>
        private void txtMemtag_TextChanged(object sender, EventArgs e)
        {
            if(txtMemtag.Text.Trim().Length > 12)
            {
                txtMemtag.BackColor = Color.OrangeRed;
                lab12Chars.Visible = true;
            }
            else
            {
                txtMemtag.BackColor = Color.White;
                lab12Chars.Visible = false;
            }
        }

        /// <summary>
        /// Runs each time the form is activated; setting the index raises
        /// comboMemBank_SelectedIndexChanged, which refills the channel list and the free channel.
        /// </summary>
        private void frmAddMem_Activated(object sender, EventArgs e)
        {
            if (frm1Handle.intLastMemBank != -1)
            {
                comboMemBank.SelectedIndex = frm1Handle.intLastMemBank;
            }
        }

        private void txtMemtag_KeyDown(object sender, KeyEventArgs e)
        {
            // Return moves focus to the ADD button rather than saving straight away.
            if(e.KeyCode == Keys.Return)
            {
                butAddMem.Focus();
            }
        }
    }
}
