// Stands in for the WinSound library (Recorder: wave-in capture from a named sound card;
// WaveFile: writing PCM to .wav files). The sound card is the CSCore stand-in's recording device:
// it records a steady 440 Hz tone at the asked format and rate, scaled by the master volume of
// that device's session (the capture gain), as a sound card does.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CSCore.CoreAudioAPI;

namespace WinSound
{
    public class Recorder
    {
        public delegate void DelegateDataRecorded(byte[] data);
        public delegate void DelegateStopped();
        public event DelegateDataRecorded DataRecorded;
        public event DelegateStopped RecordingStopped;
        public bool Started { get; private set; }
        ManualResetEvent stopSignal;

        /// <summary>
        /// Raises DataRecorded with bufferSize bytes of PCM each time that much has been recorded,
        /// until Stop; then RecordingStopped. Throws if no recording device has that name.
        /// </summary>
        public void Start(string waveInDeviceName, int samplesPerSecond, int bitsPerSample, int channels, int bufferCount, int bufferSize)
        {
            MMDevice device = new MMDeviceEnumerator().EnumAudioEndpoints(DataFlow.Capture, DeviceState.Active).Find(d => d.FriendlyName == waveInDeviceName);
            if (device == null)
            {
                throw new ArgumentException("No recording device named " + waveInDeviceName);
            }
            AudioMeterInformation meter = device.Session.QueryInterface<AudioMeterInformation>();
            SimpleAudioVolume gain = device.Session.QueryInterface<SimpleAudioVolume>();
            ManualResetEvent stop = stopSignal = new ManualResetEvent(false);
            int bytesPerSample = bitsPerSample / 8;
            int frameSize = bytesPerSample * channels;
            double bufferSeconds = (double)bufferSize / (samplesPerSecond * frameSize);
            const double tone = 0.3;  // the tone's level at full gain
            Started = true;
            new Thread(() =>
            {
                Stopwatch clock = Stopwatch.StartNew();
                long frame = 0;
                for (int n = 1; !stop.WaitOne(Math.Max(0, (int)(n * bufferSeconds * 1000 - clock.ElapsedMilliseconds))); n++)
                {
                    double amplitude = tone * gain.MasterVolume;
                    byte[] data = new byte[bufferSize - bufferSize % frameSize];
                    for (int i = 0; i < data.Length; i += frameSize, frame++)
                    {
                        double value = amplitude * Math.Sin(2 * Math.PI * 440 * frame / samplesPerSecond);
                        // 8-bit PCM is unsigned around 128; wider PCM is signed little-endian.
                        long sample = bytesPerSample == 1 ? 128 + (long)(value * 127) : (long)(value * ((1L << (bitsPerSample - 1)) - 1));
                        for (int b = 0; b < frameSize; b++)
                        {
                            data[i + b] = (byte)(sample >> (8 * (b % bytesPerSample)));
                        }
                    }
                    meter.Peak = (float)amplitude;
                    DataRecorded?.Invoke(data);
                }
                meter.Peak = 0;
                RecordingStopped?.Invoke();
            })
            { Name = "WinSound Recorder", IsBackground = true }.Start();
        }

        public void Stop()
        {
            Started = false;
            stopSignal.Set();
        }
    }

    public static class WaveFile
    {
        /// <summary>
        /// Writes a new PCM .wav file holding data.
        /// </summary>
        public static void Create(string fileName, uint samplesPerSecond, short bitsPerSample, short channels, byte[] data)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
            {
                short blockAlign = (short)(channels * bitsPerSample / 8);
                writer.Write(new[] { 'R', 'I', 'F', 'F' });
                writer.Write(36 + data.Length);
                writer.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
                writer.Write(16);
                writer.Write((short)1);
                writer.Write(channels);
                writer.Write(samplesPerSecond);
                writer.Write(samplesPerSecond * (uint)blockAlign);
                writer.Write(blockAlign);
                writer.Write(bitsPerSample);
                writer.Write(new[] { 'd', 'a', 't', 'a' });
                writer.Write(data.Length);
                writer.Write(data);
            }
        }

        /// <summary>
        /// Adds data to the end of a .wav file written by Create and updates its RIFF and data sizes.
        /// </summary>
        public static void AppendData(string fileName, byte[] data)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite))
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                stream.Seek(0, SeekOrigin.End);
                writer.Write(data);
                int length = (int)stream.Length;
                stream.Seek(4, SeekOrigin.Begin);
                writer.Write(length - 8);
                stream.Seek(40, SeekOrigin.Begin);
                writer.Write(length - 44);
            }
        }
    }
}
