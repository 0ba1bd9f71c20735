/*
 * Wraps winmm's mciSendString. Each command is sent with a 256-character reply buffer. A non-zero
 * result becomes an InvalidOperationException that carries the driver's error text followed by the
 * failing command in parentheses. On success, callers get back only the reply text, such as "true"
 * for "media present" or a track count.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BelveNex.Plugins.Multimedia.Multimedia
{
    /// <summary>
    /// Sends command strings to the Windows Media Control Interface, for the CD drive and audio files.
    /// </summary>
    internal static class Mci
    {
        [DllImport("winmm.dll", CharSet = CharSet.Unicode)]
        private static extern int mciSendString(string command, StringBuilder returnString, int returnLength, IntPtr callback);

        [DllImport("winmm.dll", CharSet = CharSet.Unicode)]
        private static extern bool mciGetErrorString(int error, StringBuilder text, int length);

        public static string Send(string command)
        {
            var result = new StringBuilder(256);
            int error = mciSendString(command, result, result.Capacity, IntPtr.Zero);
            if (error != 0)
            {
                var text = new StringBuilder(256);
                mciGetErrorString(error, text, text.Capacity);
                throw new InvalidOperationException(string.Format("{0} ({1})", text, command));
            }
            return result.ToString();
        }
    }
}
