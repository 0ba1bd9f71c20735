using System;
using System.Runtime.InteropServices;
using NAudio.CoreAudioApi;

namespace BelveNex.Plugins.Multimedia.Multimedia
{
    public enum DeviceType
    {
        Wave,
        System
    }

    /// <summary>
    /// Reads the current volume, 0 to 100, of the wave output or of the system's default speakers.
    /// </summary>
    public static class VolumeClient
    {
        [DllImport("winmm.dll")]
        private static extern int waveOutGetVolume(IntPtr device, out uint volume);

        public static int getcurrentWaveVolume()
        {
            uint volume;
            int error = waveOutGetVolume(IntPtr.Zero, out volume);
            if (error != 0) throw new InvalidOperationException("waveOutGetVolume failed: " + error);
            // The low word is the left channel, 0 to 0xFFFF.
            return (int)Math.Round((volume & 0xFFFF) * 100.0 / 0xFFFF);
        }

        public static int getcurrentVolume()
        {
            using (var enumerator = new MMDeviceEnumerator())
            using (var device = enumerator.GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia))
            {
                return (int)Math.Round(device.AudioEndpointVolume.MasterVolumeLevelScalar * 100);
            }
        }
    }
}
