/*
 * Checks the resource icons at each action size, that audio playback rejects a missing file before
 * reaching MCI, and the track lists offered for a CD.
 */
using System.Drawing;
using System.IO;
using BelveNex.Plugins.Multimedia.Multimedia;
using BelveNex.Resources.Plugins.Multimedia;
using Xunit;

namespace BelveNex.Plugins.Multimedia.Tests
{
    public class MultimediaTests
    {
        // The action presentations take each icon at 16, 32, 48 and 64 pixels.
        [Fact]
        public void ActionIcons_LoadFromTheAssemblyAtEverySize()
        {
            foreach (var icon in new[] { R.ActionSpeech, R.ActionMultimedia })
            {
                foreach (var size in new[] { 16, 32, 48, 64 })
                {
                    // Each of the two icons must give back a Width equal to every requested size.
                    Assert.Equal(size, new Icon(icon, size, size).Width);
                }
            }
        }

        // Mono has no winmm.dll: reaching MCI here would throw something else.
        [Fact]
        public void PlayAudio_MissingFile_ThrowsBeforeOpeningTheDevice()
        {
            var fileName = Path.Combine(Path.GetTempPath(), "no such audio file.mp3");

            // Play checks File.Exists before any MCI command or change to its opened flag; this
            // name is assumed absent from the temp folder.
            Assert.Throws<FileNotFoundException>(() => AudioClient.Play(fileName));
        }

        [Fact]
        public void CDTracks_CountFromOneToTheTotal_AndToNinetyNineBeforeADiscIsRead()
        {
            // Track names are the numbers as strings, and a total of "0" gives none.
            Assert.Equal(new[] { "1", "2", "3" }, CDBase.GetCDTracks("3"));
            Assert.Empty(CDBase.GetCDTracks("0"));

            var tracks = CDBase.GetCDTracksDefault();
            Assert.Equal(99, tracks.Count);
            Assert.Equal("99", tracks[98]);
        }
    }
}
