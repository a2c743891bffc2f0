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
        /// <summary>Runs the message loop for ms milliseconds, or until done is true, so the
        /// recorder's and player's threads can Invoke onto this one.</summary>
        static void Pump(int ms, Func<bool> done = null)
        {
            var clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < ms && (done == null || !done()))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void RecordWritesAPlayableWavThatThePlayerListsWithItsLength()
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DV1-Control", "Recordings", "0433.98750.wav");
            if (File.Exists(file)) File.Delete(file);
            using (new Setting("Settings", "RecordWaveIn", "Line In (Stand-in Sound Card)"))
            using (new Setting("Settings", "RecordSamples", "11025"))
            using (new Setting("Settings", "RecordBits", "16"))
            using (new Setting("Settings", "RecordFilePath", ""))
            {
                var form = Radio.NewForm();
                Radio.Feed(form, "20RX VFA RF0433.98750 ST012.50 MD0F0 LM0731");
                var rec = Radio.Get<RXRecording>(form, "frmRecording");
                var clock = Stopwatch.StartNew();
                Radio.Call(form, "button1_Click", form, EventArgs.Empty);
                Pump(2000);
                Radio.Call(form, "button1_Click", form, EventArgs.Empty);
                double recorded = clock.Elapsed.TotalSeconds;
                Pump(3000, () => !Radio.Get<bool>(rec, "booIsRecording") && File.Exists(file));

                // Busy the whole time, so the file holds all of it, less what the restart at the
                // first file switch drops.
                byte[] wav = File.ReadAllBytes(file);
                Assert.Equal(wav.Length - 8, BitConverter.ToInt32(wav, 4));
                Assert.Equal(wav.Length - 44, BitConverter.ToInt32(wav, 40));
                double seconds;
                using (var reader = new WaveFileReader(file))
                {
                    Assert.Equal(new WaveFormat(11025, 16, 1), reader.WaveFormat);
                    seconds = reader.TotalTime.TotalSeconds;
                }
                Assert.InRange(seconds, recorded - 0.5, recorded);

                Radio.Call(rec, "butViewRecordings_Click", rec, EventArgs.Empty);
                var player = Application.OpenForms.OfType<Player>().Single();
                Pump(1000);
                var row = ((DataTable)Radio.Get<DataGridView>(player, "gridFileList").DataSource).Select("Name = '0433.98750.wav'").Single();
                Assert.Equal(seconds, (double)row["Duration"], 3);
                Assert.Equal((wav.Length / 1000000.0).ToString("0.###") + "Mb", row["Size"]);
                player.Close();
                Pump(300);
            }
            File.Delete(file);
        }

        [Theory]
        [InlineData("LM0731", 1024)]
        [InlineData("LM1200", 0)]
        public void OnlyAudioWhileTheChannelIsBusyIsKept(string level, int kept)
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "20RX VFA RF0145.50000 ST012.50 MD0F0 " + level);
            var rec = new RXRecording { frm1Handle = form };
            Assert.NotEqual(IntPtr.Zero, rec.Handle);
            Radio.Call(rec, "OnDataRecorded", new byte[1024]);
            Assert.Equal(kept, Radio.Get<List<byte>>(rec, "RecordedBytes").Count);
        }

        [Fact]
        public void StopsWriteTheFileThenAppendKeepingTheHeaderRight()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wav");
            var rec = new RXRecording();
            Assert.NotEqual(IntPtr.Zero, rec.Handle);
            Radio.Set(rec, "SamplesPerSecond", 8000);
            Radio.Set(rec, "Channels", 1);
            var bytes = Radio.Get<List<byte>>(rec, "RecordedBytes");
            bytes.AddRange(new byte[1600]);
            // The first stop after starting has no file name yet: its audio waits for the next file.
            Radio.Call(rec, "OnRecordingStopped");
            Assert.Equal(1600, bytes.Count);
            Radio.Set(rec, "FileName", file);
            Radio.Call(rec, "OnRecordingStopped");
            bytes.AddRange(new byte[8000]);
            Radio.Call(rec, "OnRecordingStopped");
            Assert.Empty(bytes);

            byte[] wav = File.ReadAllBytes(file);
            Assert.Equal(44 + 9600, wav.Length);
            Assert.Equal(wav.Length - 8, BitConverter.ToInt32(wav, 4));
            Assert.Equal(wav.Length - 44, BitConverter.ToInt32(wav, 40));
            Assert.Equal(0.6, Player.GetWavFileDuration(file).TotalSeconds, 3);
            File.Delete(file);
        }

        [Theory]
        [InlineData(4000, 2048)]
        [InlineData(5000, 512)]
        [InlineData(8000, 1024)]
        [InlineData(11025, 1024)]
        [InlineData(22050, 2048)]
        [InlineData(44100, 4096)]
        [InlineData(96000, 8192)]
        public void BufferSizeFollowsTheSampleRate(int samplesPerSecond, int bufferSize)
        {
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
                    writer.Write(new byte[(int)(seconds * 16000)], 0, (int)(seconds * 16000));
                }
            }
            using (new Setting("Settings", "RecordFilePath", dir))
            {
                var player = new Player();
                Radio.Call(player, "setuplist", false);
                Radio.Get<CheckBox>(player, "chkShort").Checked = overFiveOnly;
                var rows = ((DataTable)Radio.Get<DataGridView>(player, "gridFileList").DataSource).Rows.Cast<DataRow>();
                Assert.Equal(listed, rows.Select(r => (string)r["Name"]).OrderBy(n => n));
            }
            Directory.Delete(dir, true);
        }
    }
}
