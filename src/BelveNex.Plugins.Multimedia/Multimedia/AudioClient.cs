using System.IO;

namespace BelveNex.Plugins.Multimedia.Multimedia
{
    /// <summary>
    /// Plays an audio file through MCI, opened as an mpegvideo device under one alias.
    /// </summary>
    public static class AudioClient
    {
        /// <summary>
        /// One alias means one file plays at a time, so Play closes the previous file first.
        /// </summary>
        private const string Alias = "belvenexaudio";

        // The alias stays open after a file ends on its own, until stop closes it.
        private static bool _opened;

        public static void Play(string fileName)
        {
            // This check comes before any MCI command, so a missing file never reaches the device.
            if (!File.Exists(fileName)) throw new FileNotFoundException("The audio file does not exist.", fileName);
            if (_opened) stop();
            // The full path is quoted so that relative names and spaces survive the command
            // string.
            Mci.Send(string.Format("open \"{0}\" type mpegvideo alias {1}", Path.GetFullPath(fileName), Alias));
            // This is set before play, so a play that fails is still closed by the next Play.
            _opened = true;
            Mci.Send("play " + Alias);
        }

        public static void stop()
        {
            Mci.Send("stop " + Alias);
            Mci.Send("close " + Alias);
            _opened = false;
        }
    }
}
