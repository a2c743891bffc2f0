/*
 * Records audio from the capture device named in settings into WAV files, one per frequency, in a
 * Recordings folder under common application data. funcToggleRecord starts or stops the recorder
 * and, while recording, runs two threads: one polls the input level every 10 ms for the meter, the
 * other stops and restarts the recorder when the frequency reported by frm1Handle changes or a
 * segment passes 30 seconds. Recorder buffers are kept only while frm1Handle.busyflag is set, and
 * OnRecordingStopped writes them out, appending when the file exists. booNeedRecordThread keeps
 * both threads alive; booIsRecording lets the switching thread wait until each stop has been
 * handled.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace DV1_Control
{
    public partial class RXRecording : Form
    {
        /// <summary>
        /// Must be set before recording or opening the player: the switching thread reads its
        /// frequency, OnDataRecorded reads its busyflag, and the player receives it.
        /// </summary>
        public Form1 frm1Handle;
        public frmFreqInfo frmFreqInfo1;
        /// <summary>
        /// Set by StartRecord and cleared only at the end of OnRecordingStopped; the switching
        /// thread spins on it so a new segment does not start before the old bytes are saved.
        /// </summary>
        private bool                                                booIsRecording;
        /// <summary>
        /// Loop condition for both the level thread and the switching thread; setting it false lets
        /// both end after their current pass.
        /// </summary>
        private bool                                                booNeedRecordThread;
        private bool                                                Append;
        /// <summary>
        /// Capture device name from the RecordWaveIn setting, used for recording, level polling and
        /// gain.
        /// </summary>
        private string                                              waveIn = "";
        /// <summary>
        /// Frequency the current segment belongs to; it starts empty, so the first pass of the
        /// switching thread always switches.
        /// </summary>
        private string                                              strCurFreq = "";
        private Thread                                              ThreadRecord;
        private WinSound.Recorder                                   recorderOne = new WinSound.Recorder();
        /// <summary>
        /// Format defaults; StartRecord replaces rate and bits from settings and forces one channel
        /// before each start.
        /// </summary>
        private int                                                 SamplesPerSecond = 8000;
        private int                                                 BitsPerSample = 16;
        private int                                                 Channels = 2;
        /// <summary>
        /// Set only by the switching thread; while it is empty OnRecordingStopped writes nothing
        /// and leaves RecordedBytes as it is.
        /// </summary>
        private String                                              FileName = "";
        private String                                              FileNameDir = "";
        /// <summary>
        /// Audio collected since the last save; filled by OnDataRecorded and emptied after each
        /// write.
        /// </summary>
        private System.Collections.Generic.List<byte>               RecordedBytes = new System.Collections.Generic.List<byte>();

        /// <summary>
        /// Seconds since midnight when the current segment began; compared against the clock for
        /// the 30 second split.
        /// </summary>
        public double                                               doubleSecondsRecording = DateTime.Now.TimeOfDay.TotalSeconds;
       

        public RXRecording()
        {
            InitializeComponent();
            // Both handlers use Invoke for any control change, so they work when the recorder
            // raises them off the UI thread.
            this.recorderOne.DataRecorded += new WinSound.Recorder.DelegateDataRecorded(this.OnDataRecorded);
            this.recorderOne.RecordingStopped += new WinSound.Recorder.DelegateStopped(this.OnRecordingStopped);
        }

        /// <summary>
        /// Lets the level thread marshal a reading onto the UI thread through Invoke.
        /// </summary>
        public delegate void UpdateLevelVal(short iLev);
        private void UpdateLevel(short iLev)
        {
            try
            {
                // Clamped because the ProgressBar throws when Value is outside its 0..100 range; a
                // negative reading still throws and is caught and logged below.
                if (iLev > 100)
                {
                    iLev = 100;  // get error on invoke every now and then...
                }
                ProgLevelServer.Value = iLev;
                // State 3 for 81 to 99, state 2 only for exactly 100 after clamping, state 1 for
                // 80 and below; a reading of 150 becomes 100 and gives state 2.
                if ((iLev > 80) && (iLev <= 99))
                {
                    ModifyProgressBarColor.SetState(ProgLevelServer, 3);
                }
                else if (iLev > 99)
                {
                    ModifyProgressBarColor.SetState(ProgLevelServer, 2);
                }
                else
                {
                    ModifyProgressBarColor.SetState(ProgLevelServer, 1);
                }
            }
            catch (Exception ex)
            {
                SharedF.SharedFuncs.AddToLog(ex.Message + " - 0x0230123 RXRecording UpdateLevel");
            }
        }
           
        private void ButtonOpenFileDialog_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns booNeedRecordThread after the toggle: true when recording is now running, false
        /// after a stop or a failed start.
        /// </summary>
        public bool funcToggleRecord()
        {
            if (recorderOne.Started)
            {
                // stop recording
                try
                {
                    StopRecord();
                    booNeedRecordThread = false;  // dispose of thread
                    labRec.ForeColor = Color.Black;
                    labRec.Visible = false;
                    labCirc.Visible = false;
                }
                catch (Exception ex)
                {
                    SharedF.SharedFuncs.AddToLog(ex.Message + " - 0x0230423 RXRecording ");
                }
            }
            else
            {
                // not formerly recording
                try
                {
                    // Reset before starting so the new recording gets a full 30 seconds before the
                    // first time-based switch.
                    doubleSecondsRecording = DateTime.Now.TimeOfDay.TotalSeconds;
                    if (StartRecord() == false)
                    {
                        booNeedRecordThread = false;
                        // Returns before the switching thread is created, so a failed start leaves
                        // no background work running.
                        return false;
                    }
                    else
                    {
                        booNeedRecordThread = true;
                        labRec.ForeColor = Color.Black;
                        labRec.Visible = true;
                        labCirc.Visible = false;
                        // thread to show record level
                        new Thread(() =>
                        {
                            // code to run in the thread
                            short iLev;
                            try
                            {
                                do
                                {
                                    iLev = SharedF.SharedFuncs.get_level(waveIn, CSCore.CoreAudioAPI.DataFlow.Capture);
                                    // Invoke blocks until the UI thread has applied the value, so
                                    // readings never queue up behind a busy form.
                                    ProgLevelServer.Invoke(new UpdateLevelVal(UpdateLevel), new object[] { iLev });
                                    System.Threading.Thread.Sleep(10);
                                } while (booNeedRecordThread == true);
                            }
                            catch (Exception ex)
                            {
                                SharedF.SharedFuncs.AddToLog(ex.Message + " - 0x0323458");
                            }
                        })
                        { Name = "Server VU" }.Start();
                    }
                }
                catch (Exception ex)
                {
                    SharedF.SharedFuncs.AddToLog(ex.Message + " - 0x0095423 RXRecording");
                }
            }

            try
            {
                // A new switching thread is made only if none exists or the last one has ended;
                // when recording is toggled back on while the old loop is still alive, that loop
                // simply continues because the flag is true again.
                if ((ThreadRecord == null) || ((ThreadRecord.IsAlive == false) && (booNeedRecordThread == true)))
                {
                    ThreadRecord = new Thread(() =>
                    {
                        // code to run in the thread
                        while (booNeedRecordThread == true)
                        {
                            // Elapsed time is seconds since midnight. Started at 3600.0 and now
                            // 3630.5 gives 30.5, which is over 30, so the file is switched. Past
                            // midnight a day is added: started at 86390.0 and now 25.0 gives 35.0.
                            // A frequency change switches at once.
                            if ((strCurFreq != frm1Handle.GetCurrentFreq) || ((((DateTime.Now.TimeOfDay.TotalSeconds - doubleSecondsRecording + 86400) % 86400) > 30)))
                            {
                                // time to restart recording, switch recordings

                                StopRecord();
                                while (booIsRecording == true)
                                {
                                    System.Threading.Thread.Sleep(10); 
                                }
                                // Not restarted when the user stopped recording during the switch.
                                if (booNeedRecordThread == true)
                                {
                                    // StartRecord runs before FileName is updated, but the bytes
                                    // are written at the next stop, so they land in the file named
                                    // below. Example: moving from frequency A to B saves A's bytes
                                    // to A.wav, then the new segment is saved later to B.wav.
                                    StartRecord();
                                }

                                strCurFreq = frm1Handle.GetCurrentFreq;
                                FileName = FileNameDir + @"\" + strCurFreq + ".wav";
                                doubleSecondsRecording = DateTime.Now.TimeOfDay.TotalSeconds;
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(10);
                            }
                        }                        
                    });
                    ThreadRecord.Start();
                }
            }
            catch (Exception ex)
            {
                SharedF.SharedFuncs.AddToLog(ex.Message + " - 0x0097823 RXRecording");
            }

            return booNeedRecordThread;
        }

        private void ButtonRecord_Click(object sender, EventArgs e)
        {
            funcToggleRecord();
        }

        /// <summary>
        /// Does nothing and returns true when the recorder is already running; returns false when
        /// no input device is set or starting throws.
        /// </summary>
        private Boolean StartRecord()
        {
            try
            {
                if (recorderOne.Started == false)
                {
                    booIsRecording = true;
                    // An empty setting is filled with the default first, so the following
                    // conversion always reads a value that was written.
                    if (SharedF.SharedFuncs.regRead("Settings", "RecordSamples").Trim().Length == 0)
                    {
                        // do not have anything, so go with default
                        SharedF.SharedFuncs.regWrite("Settings", "RecordSamples", "11025");
                    }
                    SamplesPerSecond = System.Convert.ToInt32(SharedF.SharedFuncs.regRead("Settings", "RecordSamples")); 


                    if (SharedF.SharedFuncs.regRead("Settings", "RecordBits").Trim().Length == 0)
                    {
                        // do not have anything, so go with default
                        SharedF.SharedFuncs.regWrite("Settings", "RecordBits", "16");
                    }
                    BitsPerSample = System.Convert.ToInt32(SharedF.SharedFuncs.regRead("Settings", "RecordBits")); 


                    Channels = 1;              // mono
                    waveIn = SharedF.SharedFuncs.regRead("Settings", "RecordWaveIn");
                    FileNameDir = SharedF.SharedFuncs.regRead("Settings", "RecordFilePath").Trim();
                    // make sure not writing into an existing file (append)
                    Append = false;
                    // With no device the method returns false; booIsRecording stays as set above.
                    if (waveIn.Trim().Length == 0)
                    {
                        MessageBox.Show("Please select recording input device in settings");
                        booNeedRecordThread = false;
                        return false;
                    }


                    // set filename
                    String strDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    // Any stored RecordFilePath is replaced: files always go to the Recordings
                    // folder, and that path is written back to settings.
                    Directory.CreateDirectory(strDir + @"\DV1-Control");
                    String strLogDir = strDir + @"\DV1-Control";
                    strLogDir = strLogDir + @"\Recordings";
                    Directory.CreateDirectory(strLogDir);
                    FileNameDir = strLogDir;
                    SharedF.SharedFuncs.regWrite("Settings", "RecordFilePath", strLogDir.Trim());
                    int iBuffSize = GetBufferSizeBySamplesPerSecond(SamplesPerSecond);
                    recorderOne.Start(waveIn, SamplesPerSecond, BitsPerSample, Channels, 8, iBuffSize);
                    ShowRecording(true);
                }
            }
            catch (Exception ex)
            {
                SharedF.SharedFuncs.AddToLog(ex.Message + " - 0x0876523 RXRecording StartRec");
                booNeedRecordThread = false;
                return false;
            }

            return true;

        }

        /// <summary>
        /// Checks run in ascending order, so the last threshold reached wins: 4000 gives 2048, 8000
        /// and 11025 give 1024, 44100 gives 4096, 96000 and above give 8192.
        /// </summary>
        private int GetBufferSizeBySamplesPerSecond(int samplesPerSecond)
        {
            int bufferSize = 2048;
            if (samplesPerSecond >= 5000) 
            { bufferSize = 512; }
            if (samplesPerSecond >= 8000) 
            { bufferSize = 1024; }
            if (samplesPerSecond >= 11025) 
            { bufferSize = 1024; }
            if (samplesPerSecond >= 22050) 
            { bufferSize = 2048; }
            if (samplesPerSecond >= 44100)
            { bufferSize = 4096; }
            if (samplesPerSecond >= 96000) 
            { bufferSize = 8192; }

            return bufferSize;
        }

        private void StopRecord()
        {
            try
            {
                // Stopping only a started recorder means OnRecordingStopped, and with it the save,
                // follows an actual recording.
                if (recorderOne.Started == true)
                {
                    recorderOne.Stop();
                }
            }
            catch (Exception ex)
            {
                SharedF.SharedFuncs.AddToLog(ex.Message + " - 0x0004323 StopRecord()");
            }
        }

        private void ShowRecording(bool recording)
        {
            // Invoke is needed because this is reached from the switching thread and the
            // recorder's stop handler, not only from the UI.
            Invoke(new MethodInvoker(delegate
            {
                if (recording)
                    ButtonRecord.BackColor = Color.Yellow;
                else
                    ButtonRecord.BackColor = SystemColors.Control;
            }));
        }

        private void OnRecordingStopped()
        {
            try
            {
                // Files are keyed by frequency, so every segment on the same frequency, including
                // 30 second splits, is appended to one file; the header format comes from the
                // segment that created it.
                if (FileName.Length > 0 && RecordedBytes.Count > 0)
                {
                    if (File.Exists(FileName))
                    {
                        Append = true;
                    }
                    else
                    {
                        Append = false;
                    }
                    if (Append == true)
                    {
                        WinSound.WaveFile.AppendData(FileName, RecordedBytes.ToArray());
                    }
                    else
                    {
                        WinSound.WaveFile.Create(FileName, (uint)SamplesPerSecond, (short)BitsPerSample, (short)Channels, RecordedBytes.ToArray());
                    }
                    
                    RecordedBytes.Clear();
                }
                ShowRecording(false);
            }
            catch (Exception ex)
            {
                SharedF.SharedFuncs.AddToLog(ex.Message + " - 0x0016893 RXRecording");
            }
            // Cleared outside the try so the waiting switching thread is released even when saving
            // fails.
            booIsRecording = false;
        }

        private void OnDataRecorded(byte[] data)
        {
            try
            {
                // Audio is kept only while busyflag is set; the red label and circle show that
                // bytes are being stored, and buffers arriving otherwise are dropped.
                if (frm1Handle.busyflag == true)
                {
                    Invoke(new MethodInvoker(delegate
                    {
                        labRec.ForeColor = Color.Red;
                        labRec.Visible = true;
                        labCirc.Visible = true;
                    }));
                    RecordedBytes.AddRange(data);
                }
                else
                {                    
                    Invoke(new MethodInvoker(delegate
                    {
                        labRec.ForeColor = Color.Black;
                        labRec.Visible = true;
                        labCirc.Visible = false;
                    }));
                }
            }
            catch (Exception ex)
            {
                SharedF.SharedFuncs.AddToLog(ex.Message + " - 0x013793 RXRecording");
            }
        }

        private void voltrack_Scroll(object sender, EventArgs e)
        {
            // The value is read on the UI thread before the worker starts, so the worker never
            // touches the control.
            int curLevel = voltrack.Value;
            new Thread(() =>
            {
                SharedF.SharedFuncs.setGainLevel(curLevel, waveIn);
            })
            { Name = "VolTrack Scroll" }.Start();
        }

        private void RXRecording_Load(object sender, EventArgs e)
        {
            // set volume at app volume
            try
            {
                waveIn = SharedF.SharedFuncs.regRead("Settings", "RecordWaveIn");
                new Thread(() =>
                {
                    // The gain read runs on a worker and its result is applied to voltrack through
                    // Invoke.
                    Thread.Sleep(700);  // pause for other thread to stop
                    // The gain is 0..100, the same range as voltrack.
                    short volLevel = System.Convert.ToInt16(SharedF.SharedFuncs.getGainLevel(waveIn, CSCore.CoreAudioAPI.DataFlow.Capture));


                    Invoke((MethodInvoker)delegate
                    {
                        this.voltrack.Value = volLevel;
                    });

                })
                { Name = "VolTrack" }.Start();
            }
            catch (Exception ex)
            {
                SharedF.SharedFuncs.AddToLog(ex.Message + " - 0x0018123 LOAD RXRecording");
            }

        }

        private void butViewRecordings_Click(object sender, EventArgs e)
        {
            // Only one form named Player is allowed; a second click while it is open does nothing.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == "Player")
                {
                    return;  // already open
                }
            }
            frm1Handle.booNoFreqLookup = true;
            Player Player = new Player();
            Player.frmFreqInfo1 = frmFreqInfo1;
            Player.Show();

            // Set after Show, so anything the player does while first showing sees frm1Handle as
            // null.
            Player.frm1Handle = frm1Handle;
            //Get window top location, left
            if (SharedF.SharedFuncs.regRead("Windows", "PlayerTop") != "" && Convert.ToInt32(SharedF.SharedFuncs.regRead("Windows", "PlayerTop")) != 0)
            {
                // A stored position of 0 or an empty value both place the player at 0.
                Player.Top = Convert.ToInt32(SharedF.SharedFuncs.regRead("Windows", "PlayerTop"));
            }
            else
            {
                Player.Top = 0;
            }
            if (SharedF.SharedFuncs.regRead("Windows", "PlayerLeft") != "" && Convert.ToInt32(SharedF.SharedFuncs.regRead("Windows", "PlayerLeft")) != 0)
            {
                Player.Left = Convert.ToInt32(SharedF.SharedFuncs.regRead("Windows", "PlayerLeft"));
            }
            else
            { Player.Left = 0; }


        }

        private void RXRecording_FormClosing(object sender, FormClosingEventArgs e)
        {
            SharedF.SharedFuncs.regWrite("Windows", "RecordTop", Top.ToString());
            SharedF.SharedFuncs.regWrite("Windows", "RecordLeft", Left.ToString());
            Hide();
            // Closing is cancelled and the form only hidden, so this instance, its recorder and
            // any running threads stay alive and the saved position is used when it is shown
            // again.
            e.Cancel = true;
        }
    }
}
