/*
 * Tests the receiver recording window and the recordings player on a main window built by
 * Radio.NewForm, calling their private handlers by reflection and pumping the message loop so
 * timers, the recorder thread and playback can run. A recording comes either from the real record
 * path, which writes under the common application data folder, or from FolderOfRecordings, which
 * writes silent 16-bit mono WAV files into a new temporary folder that player tests point
 * RecordFilePath at. Every registry value a test changes goes through Setting, so it is put back
 * when its using block ends. Files and folders a test makes are deleted at its end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DV1_Control;
using NAudio.Wave;
using Xunit;

namespace DV1Control.Tests
{
    public class RecordingTests
    {
        /// <summary>A new temporary folder holding a half-second 8 kHz recording under each name.</summary>
        static string FolderOfRecordings(params string[] names)
        {
            // A new Guid per call gives each test its own folder, so no test lists another test's
            // files.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            foreach (string name in names)
            {
                using (var writer = new WaveFileWriter(Path.Combine(dir, name), new WaveFormat(8000, 16, 1)))
                {
                    // At 8000 samples a second, 16 bits and one channel, a second takes 16000
                    // bytes, so these 8000 zero bytes are half a second of silence.
                    writer.Write(new byte[8000], 0, 8000);
                }
            }
            return dir;
        }

        [Fact]
        public void RecordWritesAPlayableWavThatThePlayerListsWithItsLength()
        {
            // The recorder names the file after the tuned frequency, so the RF0433.98750 line fed
            // below makes it 0433.98750.wav. A file left from an earlier run is removed first, so
            // File.Exists only sees the new one.
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DV1-Control", "Recordings", "0433.98750.wav");
            if (File.Exists(file)) File.Delete(file);
            // With RecordFilePath empty, the test expects the file in the folder built above.
            using (new Setting("Settings", "RecordWaveIn", "Line In (Stand-in Sound Card)"))
            using (new Setting("Settings", "RecordSamples", "11025"))
            using (new Setting("Settings", "RecordBits", "16"))
            using (new Setting("Settings", "RecordFilePath", ""))
            {
                var form = Radio.NewForm();
                // The existing comment below treats the LM0731 level as busy, so every captured
                // block should be kept.
                Radio.Feed(form, "20RX VFA RF0433.98750 ST012.50 MD0F0 LM0731");
                var recording = Radio.Get<RXRecording>(form, "frmRecording");
                // The clock starts before the first click, so recorded is an upper bound on how
                // much audio there can be.
                var clock = Stopwatch.StartNew();
                // The first click starts recording. PumpUntil with a condition that never comes
                // true pumps for the full two seconds. The second click stops recording.
                Radio.Call(form, "button1_Click", form, EventArgs.Empty);
                Radio.PumpUntil(() => false, 2000);
                Radio.Call(form, "button1_Click", form, EventArgs.Empty);
                double recorded = clock.Elapsed.TotalSeconds;
                // There is no assert here; if the file never appears, the reader below throws.
                Radio.PumpUntil(() => !Radio.Get<bool>(recording, "booIsRecording") && File.Exists(file), 3000);

                // Busy the whole time, so the file holds all of it, less what the restart at the
                // first file switch drops.
                double seconds;
                using (var reader = new WaveFileReader(file))
                {
                    // The header must carry RecordSamples and RecordBits from the settings, in
                    // mono.
                    Assert.Equal(new WaveFormat(11025, 16, 1), reader.WaveFormat);
                    seconds = reader.TotalTime.TotalSeconds;
                }
                // For example, if recorded is 2.03 s, the file must hold between 1.53 s and 2.03
                // s.
                Assert.InRange(seconds, recorded - 0.5, recorded);

                // Opens the player as the recording window's button does. Single fails if no
                // player is open, or more than one.
                Radio.Call(recording, "butViewRecordings_Click", recording, EventArgs.Empty);
                var player = Application.OpenForms.OfType<Player>().Single();
                Radio.PumpUntil(() => false, 1000);
                // The one-second pump gives the player time to fill its list. The row is picked by
                // file name, and Single requires exactly one match.
                var row = ((DataTable)Radio.Get<DataGridView>(player, "gridFileList").DataSource).Select("Name = '0433.98750.wav'").Single();
                // The listed duration must match the reader's to three decimal places.
                Assert.Equal(seconds, (double)row["Duration"], 3);
                // Size is the length in millions of bytes with up to three decimals. For example,
                // 44144 bytes gives 0.044144, shown as "0.044Mb".
                Assert.Equal((new FileInfo(file).Length / 1000000.0).ToString("0.###") + "Mb", row["Size"]);
                player.Close();
                // The pump lets the close finish before the settings are put back.
                Radio.PumpUntil(() => false, 300);
            }
            // Deleted outside the using block, after every window using the settings is done.
            File.Delete(file);
        }

        [Fact]
        public void PlayerPlaysTheChosenRecordingToItsEnd()
        {
            string dir = FolderOfRecordings("0145.50000.wav");
            using (new Setting("Settings", "RecordFilePath", dir))
            using (new Setting("Settings", "PlayMute", "0"))
            {
                var form = Radio.NewForm();
                var recording = Radio.Get<RXRecording>(form, "frmRecording");
                Radio.Call(recording, "butViewRecordings_Click", recording, EventArgs.Empty);
                var player = Application.OpenForms.OfType<Player>().Single();
                try
                {
                    var output = Radio.Get<WaveOutEvent>(player, "output");
                    var clock = Stopwatch.StartNew();
                    Radio.Call(player, "butPlay_Click", player, EventArgs.Empty);
                    Assert.Equal(PlaybackState.Playing, output.PlaybackState);
                    // Waits up to three seconds for playback to stop by itself.
                    Assert.True(Radio.PumpUntil(() => output.PlaybackState == PlaybackState.Stopped, 3000));
                    // Half a second of sound, which the stand-in holds for its playing time, read to its last byte.
                    Assert.InRange(clock.Elapsed.TotalSeconds, 0.45, 2.5);
                    var wave = Radio.Get<WaveFileReader>(player, "wave");
                    // The read position reaching the reader's length shows the whole file was
                    // played.
                    Assert.Equal(wave.Length, wave.Position);
                }
                finally
                {
                    // Closing in finally keeps a failed assert from leaving a player open; an open
                    // player would make Single fail in later tests.
                    player.Close();
                }
            }
            Directory.Delete(dir, true);
        }

        [Theory]
        [InlineData("LM0731", 1024)]
        [InlineData("LM1200", 0)]
        public void OnlyAudioWhileTheChannelIsBusyIsKept(string level, int kept)
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "20RX VFA RF0145.50000 ST012.50 MD0F0 " + level);
            // frm1Handle ties the recording window to the form that was fed the level line. The
            // handle is made below so calls can Invoke onto it.
            var recording = new RXRecording { frm1Handle = form };
            _ = recording.Handle;
            // One 1024-byte block arrives. It is kept whole while busy (LM0731) or dropped whole
            // when not busy (LM1200).
            Radio.Call(recording, "OnDataRecorded", new byte[1024]);
            Assert.Equal(kept, Radio.Get<List<byte>>(recording, "RecordedBytes").Count);
        }

        [Fact]
        public void StopsWriteTheFileThenAppendToIt()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wav");
            var recording = new RXRecording();
            _ = recording.Handle;
            // The rate and channel count are set directly, without starting a capture.
            Radio.Set(recording, "SamplesPerSecond", 8000);
            Radio.Set(recording, "Channels", 1);
            var bytes = Radio.Get<List<byte>>(recording, "RecordedBytes");
            bytes.AddRange(new byte[1600]);
            // The first stop after starting has no file name yet: its audio waits for the next file.
            Radio.Call(recording, "OnRecordingStopped");
            Assert.Equal(1600, bytes.Count);
            Radio.Set(recording, "FileName", file);
            // With a file name set, this stop writes the 1600 waiting bytes.
            Radio.Call(recording, "OnRecordingStopped");
            bytes.AddRange(new byte[8000]);
            Radio.Call(recording, "OnRecordingStopped");
            // All 9600 bytes (1600 + 8000) are written and the list is emptied. At 8000 samples a
            // second, one channel and 2 bytes a sample, that is 9600 / 16000 = 0.6 s.
            Assert.Empty(bytes);

            // Both stops' audio, written at the recorder's rate.
            Assert.Equal(0.6, Player.GetWavFileDuration(file).TotalSeconds, 3);
            File.Delete(file);
        }

        [Fact]
        public void RecordingWindowShowsAFullCaptureGain()
        {
            const string lineIn = "Line In (Stand-in Sound Card)";
            // The device's current capture gain is saved so that finally can restore it.
            float old = SharedF.SharedFuncs.getGainLevel(lineIn, CSCore.CoreAudioAPI.DataFlow.Capture);
            SharedF.SharedFuncs.setGainLevel(100, lineIn);
            try
            {
                using (new Setting("Settings", "RecordWaveIn", lineIn))
                {
                    var form = Radio.NewForm();
                    // The first click opens the recording window. The track bar is expected to
                    // show the device gain of 100. The second click closes the window again.
                    Radio.Call(form, "butRecording_Click", form, EventArgs.Empty);
                    var voltrack = Radio.Get<TrackBar>(Radio.Get<RXRecording>(form, "frmRecording"), "voltrack");
                    Assert.True(Radio.PumpUntil(() => voltrack.Value == 100, 2000));
                    Radio.Call(form, "butRecording_Click", form, EventArgs.Empty);
                }
            }
            finally
            {
                // getGainLevel returns a float and setGainLevel takes an int, hence the cast.
                SharedF.SharedFuncs.setGainLevel((int)old, lineIn);
            }
        }

        [Fact]
        public void RecordingStartedBeforeMidnightStillSwitchesFiles()
        {
            using (new Setting("Settings", "RecordWaveIn", "Line In (Stand-in Sound Card)"))
            using (new Setting("Settings", "RecordSamples", "11025"))
            using (new Setting("Settings", "RecordBits", "16"))
            using (new Setting("Settings", "RecordFilePath", ""))
            {
                var form = Radio.NewForm();
                // Not busy, so nothing is kept and no file is written.
                Radio.Feed(form, "20RX VFA RF0433.97500 ST012.50 MD0F0 LM1200");
                var recording = Radio.Get<RXRecording>(form, "frmRecording");
                // Starts recording. The wait confirms the recorder has picked up the fed frequency
                // before its start time is changed.
                Radio.Call(form, "button1_Click", form, EventArgs.Empty);
                Assert.True(Radio.PumpUntil(() => Radio.Get<string>(recording, "strCurFreq") == "0433.97500", 2000));
                Radio.PumpUntil(() => false, 200);

                // The current file was started at 23:59:00 and it is now past midnight.
                recording.doubleSecondsRecording = 86340;
                // 86340 is 86400 − 60, the existing comment's 23:59:00 counted in seconds. A file
                // switch shows up as the recorder replacing this value within a second.
                bool switched = Radio.PumpUntil(() => recording.doubleSecondsRecording != 86340, 1000);
                Radio.Call(form, "button1_Click", form, EventArgs.Empty);
                // Recording is stopped, and the thread and flag are waited on, before the assert.
                // That way the recorder is down even when switched is false.
                Radio.PumpUntil(() => !Radio.Get<Thread>(recording, "ThreadRecord").IsAlive && !Radio.Get<bool>(recording, "booIsRecording"), 2000);
                Assert.True(switched);
            }
        }

        [Fact]
        public void PlayerListsTheReadableRecordingsAndLeavesThemClosed()
        {
            string dir = FolderOfRecordings("0145.50000.wav");
            string file = Path.Combine(dir, "0145.50000.wav");
            // A file that is not a WAV sits in the folder and must not be listed.
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not a recording");
            using (new Setting("Settings", "RecordFilePath", dir))
            {
                var player = new Player();
                // setuplist fills the grid without showing the player.
                Radio.Call(player, "setuplist", false);
                var table = Radio.Get<DataGridView>(player, "gridFileList").DataSource as DataTable;
                // If the grid has no table, the null sequence fails the comparison.
                Assert.Equal(new[] { "0145.50000.wav" }, table?.Rows.Cast<DataRow>().Select(row => (string)row["Name"]));
                // The recorder can still append to it.
                new FileStream(file, FileMode.Open, FileAccess.ReadWrite).Dispose();
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void AddToMemoryWithNoRecordingListedDoesNothing()
        {
            string dir = FolderOfRecordings();
            using (new Setting("Settings", "RecordFilePath", dir))
            {
                var player = new Player();
                Radio.Call(player, "setuplist", false);
                // With no rows in the list, the button must not open the add-memory dialog.
                Radio.Call(player, "butAddFoundFreq_Click", player, EventArgs.Empty);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), open => open is frmAddMem);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PlayingAnotherRecordingOrClosingThePlayerClosesTheFilePlayed()
        {
            string dir = FolderOfRecordings("0145.50000.wav", "0145.60000.wav");
            using (new Setting("Settings", "RecordFilePath", dir))
            using (new Setting("Settings", "PlayMute", "0"))
            {
                var form = Radio.NewForm();
                var recording = Radio.Get<RXRecording>(form, "frmRecording");
                Radio.Call(recording, "butViewRecordings_Click", recording, EventArgs.Empty);
                var player = Application.OpenForms.OfType<Player>().Single();
                var grid = Radio.Get<DataGridView>(player, "gridFileList");
                // The file names are read from the grid rows rather than assumed in the order they
                // were created.
                string first = Path.Combine(dir, (string)grid.Rows[0].Cells[0].Value);
                string second = Path.Combine(dir, (string)grid.Rows[1].Cells[0].Value);
                try
                {
                    Radio.Call(player, "butPlay_Click", player, EventArgs.Empty);
                    grid.CurrentCell = grid.Rows[1].Cells[0];
                    // Selecting the second row must move the player's current row to 1.
                    Assert.True(Radio.PumpUntil(() => Radio.Get<int>(player, "numCurRow") == 1, 1000));
                    // The recorder can append to the file played before.
                    new FileStream(first, FileMode.Open, FileAccess.ReadWrite).Dispose();
                }
                finally
                {
                    player.Close();
                }
                // After the player closes, the second file, the one last selected, must be free to
                // open for writing.
                new FileStream(second, FileMode.Open, FileAccess.ReadWrite).Dispose();
            }
            Directory.Delete(dir, true);
        }

        /// <summary>Below the lowest step the default holds; above several, the highest one passed wins.</summary>
        [Theory]
        [InlineData(4000, 2048)]
        [InlineData(44100, 4096)]
        public void BufferSizeFollowsTheSampleRate(int samplesPerSecond, int bufferSize)
        {
            // 4000 is below the lowest step, so the default of 2048 holds. 44100 passes several
            // steps and gets 4096.
            Assert.Equal(bufferSize, Radio.Call(new RXRecording(), "GetBufferSizeBySamplesPerSecond", samplesPerSecond));
        }

        [Theory]
        [InlineData(false, new[] { "0145.00000.wav", "0145.10000.wav", "0145.20000.wav" })]
        [InlineData(true, new[] { "0145.20000.wav" })]
        public void ShortClipFilterHidesClipsOfFiveSecondsOrLess(bool overFiveOnly, string[] listed)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            var clips = new[] { ("0145.00000.wav", 4.0), ("0145.10000.wav", 5.0), ("0145.20000.wav", 5.5) };
            foreach (var (name, seconds) in clips)
            {
                using (var writer = new WaveFileWriter(Path.Combine(dir, name), new WaveFormat(8000, 16, 1)))
                {
                    // At 16000 bytes a second, the clips are 64000, 80000 and 88000 bytes long: 4
                    // s, 5 s and 5.5 s.
                    writer.Write(new byte[(int)(seconds * 16000)], 0, (int)(seconds * 16000));
                }
            }
            using (new Setting("Settings", "RecordFilePath", dir))
            {
                var player = new Player();
                Radio.Call(player, "setuplist", false);
                // The box is checked after the list is built, so the table already on the grid
                // must be filtered.
                Radio.Get<CheckBox>(player, "chkShort").Checked = overFiveOnly;
                var rows = ((DataTable)Radio.Get<DataGridView>(player, "gridFileList").DataSource).Rows.Cast<DataRow>();
                // The names are sorted, so the order of the rows is not tested.
                Assert.Equal(listed, rows.Select(row => (string)row["Name"]).OrderBy(name => name));
            }
            Directory.Delete(dir, true);
        }
    }
}
