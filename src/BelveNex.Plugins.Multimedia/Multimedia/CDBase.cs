/*
 * Builds the string lists that CD choices are picked from: the names of the CD-ROM drives and the
 * track numbers.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace BelveNex.Plugins.Multimedia.Multimedia
{
    public static class CDBase
    {
        // The most tracks an audio CD holds.
        private const int MaxTracks = 99;

        public static List<string> GetCDDrives()
        {
            var drives = new List<string>();
            foreach (var drive in DriveInfo.GetDrives())
            {
                // Drive names come back as "D:\", and trimming gives "D:", the form that CDClient
                // puts into its MCI open command.
                if (drive.DriveType == DriveType.CDRom) drives.Add(drive.Name.TrimEnd('\\'));
            }
            return drives;
        }

        public static List<string> GetCDTracks(string total)
        {
            var tracks = new List<string>();
            // int.Parse throws on text that isn't a whole number, and a count of zero gives an
            // empty list. CDClient.totalTracks returns "0" when no disc is present.
            int count = int.Parse(total, CultureInfo.InvariantCulture);
            for (int track = 1; track <= count; track++)
            {
                tracks.Add(track.ToString(CultureInfo.InvariantCulture));
            }
            return tracks;
        }

        public static List<string> GetCDTracksDefault()
        {
            // With no disc to count, this offers tracks "1" to "99".
            return GetCDTracks(MaxTracks.ToString(CultureInfo.InvariantCulture));
        }
    }
}
