/*
 * Every command goes through Send, which keeps at most one drive open under the fixed alias. When
 * a call names another drive, Send closes the open one, opens the new one as cdaudio and sets the
 * time format, then puts the alias into the command. Methods that take no drive argument use the
 * drive stored by setDrive, so setDrive must be called before them. All of this state is static,
 * so every caller shares one open device.
 */
using System;

namespace BelveNex.Plugins.Multimedia.Multimedia
{
    /// <summary>
    /// Drives a CD drive through MCI, the drive opened as a cdaudio device under one alias.
    /// </summary>
    public static class CDClient
    {
        private const string Alias = "belvenexcd";

        private static string _drive;
        private static string _openDrive;

        public static void setDrive(string drive)
        {
            _drive = drive;
        }

        public static void open()
        {
            Send(_drive, "set {0} door open");
        }

        public static void close()
        {
            Send(_drive, "set {0} door closed");
        }

        public static void playGUI(string drive)
        {
            Send(drive, "play {0}");
        }

        public static void playGUI(string track, string drive)
        {
            Send(drive, "play {0} from " + track);
        }

        public static void stopGUI(string drive)
        {
            Send(drive, "stop {0}");
        }

        public static void pauseGUI(string drive)
        {
            Send(drive, "pause {0}");
        }

        // The CD audio driver has no resume: play goes on from where pause left it.
        public static void resumeGUI(string drive)
        {
            Send(drive, "play {0}");
        }

        public static string currentstatus()
        {
            return Send(_drive, "status {0} current track");
        }

        public static string totalTracks()
        {
            return totalTracks(_drive);
        }

        public static string totalTracks(string drive)
        {
            // The track count is asked for only when a disc is present. Otherwise the method
            // returns "0", and CDBase.GetCDTracks turns that into an empty list.
            if (Send(drive, "status {0} media present") != "true") return "0";
            return Send(drive, "status {0} number of tracks");
        }

        private static string Send(string drive, string command)
        {
            // If setDrive was never called, both fields are null and compare equal, so no open is
            // sent and Mci.Send throws on the unopened alias.
            if (!string.Equals(drive, _openDrive, StringComparison.OrdinalIgnoreCase))
            {
                if (_openDrive != null) Mci.Send("close " + Alias);
                // The field is cleared before the open, so if the open throws, the next call tries
                // again instead of treating the failed drive as open.
                _openDrive = null;
                Mci.Send(string.Format("open {0} type cdaudio alias {1}", drive, Alias));
                // Tracks, minutes, seconds, frames: "play from 3" starts at track 3.
                Mci.Send("set " + Alias + " time format tmsf");
                _openDrive = drive;
            }
            return Mci.Send(string.Format(command, Alias));
        }
    }
}
