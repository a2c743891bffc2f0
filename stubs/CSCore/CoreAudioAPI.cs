// Stands in for the CSCore audio library (CSCore.CoreAudioAPI: the PC's sound devices and their
// audio sessions). The PC has one recording and one playback device, each with one active session
// whose master volume is kept (the WinSound recorder stand-in scales what it records by it) and
// whose peak meter shows what that recorder last recorded.
using System;
using System.Collections.Generic;

namespace CSCore.CoreAudioAPI
{
    public enum DataFlow { Render, Capture }

    public enum Role { Multimedia }

    public enum DeviceState { Active = 1 }

    public enum AudioSessionState { AudioSessionStateActive }

    /// <summary>
    /// The devices and sessions live as long as the program, so disposing them frees nothing.
    /// </summary>
    public class ComObject : IDisposable
    {
        public void Dispose() { }
    }

    public class MMDeviceEnumerator : ComObject
    {
        static readonly MMDevice capture = new MMDevice("Line In (Stand-in Sound Card)");
        static readonly MMDevice render = new MMDevice("Speakers (Stand-in Sound Card)");

        public MMDevice GetDefaultAudioEndpoint(DataFlow dataFlow, Role role)
        {
            return dataFlow == DataFlow.Capture ? capture : render;
        }

        public MMDeviceCollection EnumAudioEndpoints(DataFlow dataFlow, DeviceState stateMask)
        {
            return new MMDeviceCollection { GetDefaultAudioEndpoint(dataFlow, Role.Multimedia) };
        }
    }

    public class MMDeviceCollection : List<MMDevice>, IDisposable
    {
        public void Dispose() { }
    }

    public class MMDevice : ComObject
    {
        public string FriendlyName { get; }
        internal readonly AudioSessionControl Session = new AudioSessionControl();

        internal MMDevice(string friendlyName)
        {
            FriendlyName = friendlyName;
        }
    }

    public class AudioSessionManager2 : ComObject
    {
        readonly MMDevice device;

        AudioSessionManager2(MMDevice device)
        {
            this.device = device;
        }

        public static AudioSessionManager2 FromMMDevice(MMDevice device)
        {
            return new AudioSessionManager2(device);
        }

        public AudioSessionEnumerator GetSessionEnumerator()
        {
            return new AudioSessionEnumerator { device.Session };
        }
    }

    public class AudioSessionEnumerator : List<AudioSessionControl>, IDisposable
    {
        public void Dispose() { }
    }

    public class AudioSessionControl : ComObject
    {
        public AudioSessionState SessionState => AudioSessionState.AudioSessionStateActive;
        public event EventHandler<AudioSessionSimpleVolumeChangedEventArgs> SimpleVolumeChanged;
        readonly SimpleAudioVolume volume;
        internal readonly AudioMeterInformation Meter = new AudioMeterInformation();

        internal AudioSessionControl()
        {
            volume = new SimpleAudioVolume(this);
        }

        /// <summary>
        /// Gives the session's volume (SimpleAudioVolume) or its peak meter (AudioMeterInformation).
        /// </summary>
        public T QueryInterface<T>() where T : ComObject
        {
            return (T)(typeof(T) == typeof(SimpleAudioVolume) ? (ComObject)volume : Meter);
        }

        internal void RaiseVolumeChanged()
        {
            SimpleVolumeChanged?.Invoke(this, new AudioSessionSimpleVolumeChangedEventArgs());
        }
    }

    public class AudioSessionSimpleVolumeChangedEventArgs : EventArgs { }

    public class SimpleAudioVolume : ComObject
    {
        readonly AudioSessionControl session;
        float masterVolume = 0.5f;

        internal SimpleAudioVolume(AudioSessionControl session)
        {
            this.session = session;
        }

        /// <summary>
        /// 0 to 1. Setting it raises the session's SimpleVolumeChanged.
        /// </summary>
        public float MasterVolume
        {
            get { return masterVolume; }
            set { masterVolume = value; session.RaiseVolumeChanged(); }
        }
    }

    public class AudioMeterInformation : ComObject
    {
        /// <summary>
        /// 0 to 1, set by whatever feeds the device (the WinSound recorder stand-in), else 0.
        /// </summary>
        internal volatile float Peak;

        public float GetPeakValue()
        {
            return Peak;
        }
    }
}
