/*
 * Lists the files in the recording folder named in the registry, with their length, size and time,
 * and plays the selected one through an NAudio output while drawing its waveform. Picking a row or
 * pressing PLAY goes through funcPlayCurrent, which stops any playback, optionally mutes the radio
 * by sending AG commands through frm1Handle, opens two readers on the file and starts playing. A
 * background loop started in Player_Load polls the output every 200 ms to update the button and
 * the waveform cursor, and restores the saved radio volume once playback ends. frm1Handle and
 * frmFreqInfo1 must be set by the caller before the form is shown, since playing and closing use
 * them without a null check.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SharedF;
using NAudio.Wave;

namespace DV1_Control
{
    public partial class Player : Form
    {
        public Player()
        {
            InitializeComponent();
        }
        public delegate void UpdateLevelVal(short iLev);
        private System.Threading.Thread threadUpd;
        /// <summary>
        /// Filled from the RecordWaveOut setting each time the list is rebuilt.
        /// </summary>
        private string WaveOut = "";

        public frmFreqInfo frmFreqInfo1;
        public Form1 frm1Handle;

        /// <summary>
        /// Grid index of the row last started, or -1 before any; used to tell a repeat request for
        /// the playing row from a new one.
        /// </summary>
        private int numCurRow = -1;
        /// <summary>
        /// Radio volume text saved before muting; it is appended to AG to restore it, so "45" gives
        /// "AG45\r".
        /// </summary>
        private string strOldVol = "";

        bool booMuted = false;
        /// <summary>
        /// One output device is kept for the form's lifetime and re-initialised with each new file.
        /// </summary>
        private NAudio.Wave.WaveOutEvent output = new NAudio.Wave.WaveOutEvent();
        /// <summary>
        /// Playback reader; wavevis is a second reader on the same file for the waveform viewer, so
        /// the viewer's reads don't move the playback position.
        /// </summary>
        private WaveFileReader wave;
        private WaveFileReader wavevis;

        string strDir = "";

        /// <summary>
        /// Adds a read-only text column whose header is the same as its name.
        /// </summary>
        private static DataGridViewColumn AddColumn(DataGridView grid, string name)
        {
            return AddColumn(grid, name, name);
        }

        /// <summary>
        /// DataPropertyName binds the column to the DataTable column of the same name, which is how
        /// the grid gets its values once AutoGenerateColumns is off.
        /// </summary>
        private static DataGridViewColumn AddColumn(DataGridView grid, string name, string caption)
        {
            var txtCol = new DataGridViewTextBoxColumn();
            txtCol.Name = name;
            txtCol.DataPropertyName = name;
            txtCol.HeaderText = caption;
            txtCol.ReadOnly = true;
            grid.Columns.Add(txtCol);
            return txtCol;
        }

        private void gridFileList_SelectionChanged(object sender, EventArgs e)
        {
            // Mono raises SelectionChanged more than once for one click or arrow key (first with the
            // selection cleared); acting on each would start the row and then stop it as "already
            // playing". Stopping the playing row is left to the PLAY button.
            if (gridFileList.SelectedRows.Count == 0 || (output.PlaybackState == PlaybackState.Playing && numCurRow == gridFileList.CurrentRow.Index)) return;
            funcPlayCurrent();
        }

        /// <summary>
        /// Opening the file as a WAV throws for anything else; the using block closes the reader
        /// before the duration is returned.
        /// </summary>
        public static TimeSpan GetWavFileDuration(string fileName)
        {
            using (var wf = new WaveFileReader(fileName))
            {
                return wf.TotalTime;
            }
        }

        /// <summary>
        /// A second request for the row that is playing stops it and restores the volume; otherwise
        /// any other playback is stopped, the radio is muted if asked, the frequency and matching
        /// memories are shown, and the file is played.
        /// </summary>
        private void funcPlayCurrent()
        {
            if (gridFileList.CurrentRow == null) return;
            // Lets pending window messages run before the playback state is checked.
            Application.DoEvents();
            // ok if curr row already playing - turn off
            if (output.PlaybackState == PlaybackState.Playing && numCurRow == gridFileList.CurrentRow.Index)
            {
                // turn off
                try
                {
                    output.Stop();
                    // Puts back the saved volume, then sends a bare AG command.
                    string strVol = "AG" + strOldVol + "\r";
                    frm1Handle.AddSendCommand(strVol);
                    booMuted = false;
                    strVol = "AG\r";
                    frm1Handle.AddSendCommand(strVol);
                }
                catch (Exception ex)
                {
                    SharedFuncs.AddToLog(ex.Message + " - 0x7362873 funcPlay == PLAYING");
                }
                return;
            }

            if (gridFileList.CurrentRow == null)
                return;
            // turn everything off
            if (output != null)
            {
                if (output.PlaybackState == PlaybackState.Playing || output.PlaybackState == PlaybackState.Paused)
                {
                    // Unhooked before Stop so player_stopped doesn't send the volume restore a
                    // second time; the lines below send it directly.
                    output.PlaybackStopped -= player_stopped; // Push event handles for playback stopped
                    output.Stop();
                    string strVol1 = "AG" + strOldVol + "\r";
                    frm1Handle.AddSendCommand(strVol1);
                    booMuted = false;
                    strVol1 = "AG\r";
                    frm1Handle.AddSendCommand(strVol1);
                }
            }
            // if mute set - turn off vol
            if (chkMute.Checked == true)
            {
                // The volume is saved only when it isn't "0", so a reading taken while already
                // muted can't overwrite the saved value with zero.
                if (frm1Handle.funcGetVol() != "0")
                {
                    strOldVol = frm1Handle.funcGetVol();
                    string strVol = "AG00\r";
                    frm1Handle.AddSendCommand(strVol);
                }
                string strVol1 = "AG\r";
                frm1Handle.AddSendCommand(strVol1);

                booMuted = true;
            }
            string strRecordWaveOut = SharedF.SharedFuncs.regRead("Settings", "RecordWaveOut").Trim();
            // The first ten characters of the file name in column 0 are used as the frequency
            // text, both for the info form and for the memory search.
            string strFreq = gridFileList.Rows[gridFileList.CurrentRow.Index].Cells[0].Value.ToString().Substring(0, 10);
            frmFreqInfo1.funcFreq(strFreq);

            txtMatchMem.Text = frm1Handle.funcFindAllMemByFreq(strFreq);
            
            numCurRow = gridFileList.CurrentRow.Index;
            // Rows hold only the file name, so the folder read in setuplist is prepended.
            string strFile = strDir + @"\" + gridFileList.Rows[gridFileList.CurrentRow.Index].Cells[0].Value; // get the full path
            if (File.Exists(strFile) == true)
            {
                try
                {
                    // The previous file's readers are closed before this file's are opened.
                    wave?.Dispose();
                    wave = new WaveFileReader(strFile);
                    
                    wavevis?.Dispose();
                    wavevis = new WaveFileReader(strFile);
                    customWaveViewer1.WaveStream = wavevis;
                    customWaveViewer1.FitToScreen();
                    // Removed then added so the handler stays attached once, however many files
                    // are played.
                    customWaveViewer1.OnControlClicked -= waveClicked;
                    customWaveViewer1.OnControlClicked += waveClicked;

                    output.Init(wave);

                    // Unhooked first, so a file that ended or was turned off doesn't leave it
                    // hooked twice.
                    output.PlaybackStopped -= player_stopped;
                    output.PlaybackStopped += player_stopped; // Push event handles for playback stopped

                    output.Play();
                    // The mute is sent again after Play starts, in the same way as before loading.
                    if (chkMute.Checked == true)
                    {
                        if (frm1Handle.funcGetVol() != "0")
                        {
                            strOldVol = frm1Handle.funcGetVol();
                            string strVol = "AG00\r";
                            frm1Handle.AddSendCommand(strVol);
                        }
                        string strVol1 = "AG\r";
                        frm1Handle.AddSendCommand(strVol1);

                    }
                }
                catch (Exception ex)
                {
                    SharedFuncs.AddToLog(ex.Message + " - 0x0231873 funcPlay");
                }
            }//end file exists

        }
        /// <summary>
        /// clickPos is treated as a percentage of the file: for a 1,000,000-byte stream a click at
        /// 25 seeks to byte 250,000, then playback restarts from there.
        /// </summary>
        private void waveClicked(object sender, CustomWaveViewer.ClickPosEventArgs e)
        {
            output.Stop();
            wave.Position = Convert.ToInt64((double)wave.Length * e.clickPos / 100);
            output.Play();
        }

        /// <summary>
        /// Up and Down move focus to the grid and return false, so the key is not consumed here and
        /// goes on to the grid, which moves its selection.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Up)
            {
                gridFileList.Focus();
                return false;
            }
            if (keyData == Keys.Down)
            {
                gridFileList.Focus();
                return false;
            }
           
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Rebuilds the grid from the folder each time; the SelectionChanged handler is detached
        /// during the rebuild so binding the new table doesn't start playback, and is attached
        /// again at the end.
        /// </summary>
        private void setuplist(bool filter)
        {
            try
            {
                gridFileList.SelectionChanged -= gridFileList_SelectionChanged;

                // An empty or missing folder setting makes DirectoryInfo or GetFiles throw, which
                // is logged by the outer catch and leaves the grid as it was.
                strDir = SharedF.SharedFuncs.regRead("Settings", "RecordFilePath").Trim();
                DataTable dt = new DataTable();
                dt.Clear();
                dt.Columns.Add(new DataColumn("Name", typeof(string)));
                dt.Columns.Add(new DataColumn("Duration", typeof(double)));
                dt.Columns.Add(new DataColumn("Size", typeof(string)));
                dt.Columns.Add(new DataColumn("Updated", typeof(DateTime)));
                dt.Columns.Add(new DataColumn("FullSize", typeof(string)));
                var d = new DirectoryInfo(strDir);
                FileInfo[] Files = d.GetFiles();
                foreach (FileInfo file in Files)
                {
                    string strSize = "";

                    // Size shown in millions of bytes to three decimals, e.g. 2,345,678 bytes
                    // gives "2.346Mb".
                    strSize = (file.Length / 1000000.0).ToString("0.###") + "Mb";
                    
                    DataRow dr = dt.NewRow();
                    dr["Name"] = file.Name;
                    dr["Size"] = strSize;
                    dr["Updated"] = file.LastWriteTime;

                    try
                    {
                        dr["Duration"] = GetWavFileDuration(strDir + "\\" + file.Name).TotalSeconds;
                    }
                    catch (Exception ex)
                    {
                        // A file that isn't a readable WAV is left out; the others are still listed.
                        SharedFuncs.AddToLog(ex.Message + " - Player_Load " + file.Name);
                        continue;
                    }
                    dr["FullSize"] = file.Length;
                    // With chkShort ticked only recordings longer than 5 seconds are added;
                    // exactly 5 seconds is left out.
                    if (chkShort.Checked == true)
                    {
                        if ((double)dr["duration"] > 5)
                        {
                            dt.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        dt.Rows.Add(dr);
                    }
                }
                // Columns are built by hand so only these five appear, in this order; FullSize
                // holds the byte count but is hidden.
                gridFileList.AutoGenerateColumns = false;
                gridFileList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                gridFileList.Columns.Clear();
                AddColumn(gridFileList, "Name");
                AddColumn(gridFileList, "Duration");
                AddColumn(gridFileList, "Size");
                AddColumn(gridFileList, "Updated");
                AddColumn(gridFileList, "FullSize"); // hidden
                gridFileList.Columns["Duration"].Width = 60;
                gridFileList.Columns["Duration"].CellTemplate.Style.Format = "N2";
                gridFileList.Columns["Size"].Width = 60;
                gridFileList.Columns["Updated"].Width = 120;
                gridFileList.Columns["FullSize"].Visible = false;
                gridFileList.Columns["Duration"].HeaderText = "Length(s)";

                gridFileList.DataSource = dt;
                gridFileList.SelectionChanged += gridFileList_SelectionChanged;
                
                WaveOut = SharedF.SharedFuncs.regRead("Settings", "RecordWaveOut").Trim();
            }
            catch (Exception ex)
            {
                SharedFuncs.AddToLog(ex.Message + " - Player_Load");
            }
        }

        private void Player_Load(object sender, EventArgs e)
        {
            setuplist(false);
            // Runs while the form is visible, so hiding the form in Player_FormClosing ends the
            // loop. Each pass marshals onto the UI thread with Invoke, since controls and
            // frm1Handle are touched.
            threadUpd = new System.Threading.Thread(() =>
            {
                while (this.Visible == true)
                {
                    if (output != null)
                    {
                        if (output.PlaybackState == PlaybackState.Playing)
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                // The button text doubles as the state flag: it only changes on a
                                // transition, so the restore in the other branch is sent once per
                                // stop, not on every poll.
                                if (butPlay.Text != "PLAYING")
                                {
                                    butPlay.ForeColor = Color.Red;
                                    butPlay.Text = "PLAYING";
                                }
                                // Re-sends the mute while playing if the radio volume has come
                                // back above zero.
                                if (chkMute.Checked == true)
                                {
                                    if (frm1Handle.funcGetVol() != "0")
                                    {
                                        strOldVol = frm1Handle.funcGetVol();
                                        string strVol = "AG00\r";
                                        frm1Handle.AddSendCommand(strVol);
                                        string strVol1 = "AG\r";
                                        frm1Handle.AddSendCommand(strVol1);
                                    }
                                }
                                // Moves the waveform cursor to the playback reader's byte
                                // position.
                                customWaveViewer1.playPos = wave.Position;
                            }));
                        }
                        else // not playing
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                if (butPlay.Text != "PLAY")
                                {
                                    butPlay.ForeColor = Color.Black;
                                    butPlay.Text = "PLAY";
                                    string strVol = "AG" + strOldVol + "\r";
                                    frm1Handle.AddSendCommand(strVol);
                                    string strVol1 = "AG\r";
                                    frm1Handle.AddSendCommand(strVol1);
                                }
                            }));
                        }
                    }
                    Thread.Sleep(200);
                    Application.DoEvents();
                }
            });
            threadUpd.Priority = ThreadPriority.Lowest;
            threadUpd.Start();


            // After a 700 ms wait the trackbar is set from the output volume, which runs 0 to 1,
            // so 0.75 shows as 75.
            Thread thr = new Thread(() =>
            {
                Thread.Sleep(700);
                this.Invoke(new MethodInvoker(() =>
                {
                    voltrack.Value = Convert.ToInt32(output.Volume * 100);
                }));
            })
            {
                Name = "VolTrack",
            };
            thr.Start();
            
        }

        private void gridFileList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }


        /// <summary>
        /// Raised when playback ends or is stopped while hooked; restores the saved volume and
        /// clears booMuted.
        /// </summary>
        private void player_stopped(object sender, StoppedEventArgs e)
        {
            string strVol = "AG" + strOldVol + "\r";
            frm1Handle.AddSendCommand(strVol);
            booMuted = false;
            strVol = "AG\r";
            frm1Handle.AddSendCommand(strVol);
        }

        private void butPlay_Click(object sender, EventArgs e)
        {
            funcPlayCurrent();
        }

        private void gridFileList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            
        }

        /// <summary>
        /// Saves the window position, stops playback and hides the form so the polling loop exits;
        /// the 500 ms pause gives it time to finish before the readers it reads from are disposed.
        /// </summary>
        private void Player_FormClosing(object sender, FormClosingEventArgs e)
        {
            SharedF.SharedFuncs.regWrite("Windows", "PlayerTop", this.Top.ToString());
            SharedF.SharedFuncs.regWrite("Windows", "PlayerLeft", this.Left.ToString());
            
            if (output.PlaybackState != PlaybackState.Stopped)
            {
                output.Stop();
            }
            this.Hide();
            Application.DoEvents();
            Thread.Sleep(500);
            // The last file's readers are closed with the form.
            wave?.Dispose();
            wavevis?.Dispose();
            // Clears the flag on the main form when the player closes.
            frm1Handle.booNoFreqLookup = false;
        }

        private void butAddFoundFreq_Click(object sender, EventArgs e)
        {
            // An empty folder lists no recording to add.
            if (gridFileList.CurrentRow == null)
            {
                return;
            }

            // Opens the add-memory dialog prefilled with the row's frequency, mode FM and the main
            // form's memory banks, and waits for it to close.
            frmAddMem frm = new frmAddMem();
            frm.labFreq.Text = gridFileList.Rows[gridFileList.CurrentRow.Index].Cells[0].Value.ToString().Substring(0,10);
            frm.labMode.Text = "FM";
            frm.labModetext.Text = "000";
            frm.frm1Handle = frm1Handle;
            frm.comboMemBank.DataSource = frm1Handle.dtaMembanks;
            frm.comboMemBank.ValueMember = "bank";
            frm.comboMemBank.DisplayMember = "banknamecombo";
            frm.ShowDialog();
        }

        private void customWaveViewer1_Load(object sender, EventArgs e)
        {

        }


        private void voltrack_Scroll(object sender, EventArgs e)
        {
            // Maps the 0–100 trackbar onto the output's 0–1 volume, e.g. 40 becomes 0.4.
            output.Volume = ((float)voltrack.Value / 100);
        }

        /// <summary>
        /// Each activation reloads the mute choice from the registry; setting Checked raises
        /// chkMute_CheckedChanged, which writes the same value back.
        /// </summary>
        private void Player_Activated(object sender, EventArgs e)
        {
            if (SharedF.SharedFuncs.regRead("Settings", "PlayMute") == "1")
            {
                chkMute.Checked = true;
            }
            else
            {
                chkMute.Checked = false;
            }
            gridFileList.Focus();
        }

        private void chkMute_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMute.Checked == true)
                SharedF.SharedFuncs.regWrite("Settings", "PlayMute", "1");
            else
                SharedF.SharedFuncs.regWrite("Settings", "PlayMute", "0");
        }

        /// <summary>
        /// Rebuilds the list so the 5-second filter takes effect at once.
        /// </summary>
        private void chkShort_CheckedChanged(object sender, EventArgs e)
        {
            setuplist(true);
        }

        private void buttunetofound_Click(object sender, EventArgs e)
        {
        }

    
        /// <summary>
        /// Sends focus straight back to the grid so the arrow keys keep moving through the list.
        /// </summary>
        private void butPlay_Enter(object sender, EventArgs e)
        {
            gridFileList.Focus();
        }

        private void gridFileList_Leave(object sender, EventArgs e)
        {
        }
    }



}
