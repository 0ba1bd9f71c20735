/*
 * Checks that the binders save every input into a step's parameters and that each editor's XAML
 * binds only to properties its binder has. The save tests call ActivityBinder.Save with a null
 * pane, which it ignores, and inspect the dictionary it fills from the binder's public properties.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using BelveNex.Plugins.Multimedia.Binders.Multimedia;
using BelveNex.Plugins.Multimedia.Multimedia;
using Xunit;

namespace BelveNex.Plugins.Multimedia.Tests
{
    public class BinderTests
    {
        [Fact]
        public void TextToSpeakSave_WritesEveryInputOverTheStepsOldValues()
        {
            // The stale Message shows that Save writes through the indexer, replacing an existing
            // key where Add would throw.
            var parameters = new Dictionary<string, object> { { "Message", "old" } };
            new TextToSpeakBinder { Message = "Hello", SpeakAloud = true }.Save(parameters, null);

            // Save writes one entry per public property, so these eight must be all of
            // TextToSpeakBinder's; unset ones show its defaults.
            var expected = new Dictionary<string, object>
            {
                { "Message", "Hello" }, { "VoiceName", "Default" }, { "AllLanguages", false }, { "StoreVoice", false },
                { "FileName", null }, { "SpeakAloud", true }, { "Volume", 100.0 }, { "Speed", 50.0 }
            };
            Assert.Equal(expected, parameters);
        }

        [Fact]
        public void VolumeSave_KeepsTheDeviceType()
        {
            var parameters = new Dictionary<string, object>();
            new VolumeBinder { DeviceType = DeviceType.System, SetVolume = true, Volume = 40 }.Save(parameters, null);

            Assert.Equal(DeviceType.System, parameters["DeviceType"]);
            Assert.Equal(true, parameters["SetVolume"]);
            // The int 40 is compared as 40.0: both sides are boxed, so an int property would fail
            // here.
            Assert.Equal(40.0, parameters["Volume"]);
        }

        // WPF skips a binding to a property the binder lacks without a word, so the step would lose that input.
        [Theory]
        [InlineData(@"Activities/Speech/TextToSpeakEditor.xaml", typeof(TextToSpeakBinder), 8)]
        [InlineData(@"Activities/Multimedia/PlayAudioEditor.xaml", typeof(PlayAudioBinder), 1)]
        [InlineData(@"Activities/Multimedia/CDPlayerEditor.xaml", typeof(CDPlayerBinder), 3)]
        [InlineData(@"Activities/Multimedia/VolumeEditor.xaml", typeof(VolumeBinder), 4)]
        public void EditorBindings_NameTheBindersProperties(string editor, System.Type binder, int inputs)
        {
            var xaml = File.ReadAllText(Path.Combine(UiFolder(), editor));
            // Only the short form {Binding Name} matches; a binding with Path= or other settings
            // goes uncounted and breaks the expected count.
            var bindings = Regex.Matches(xaml, @"\{Binding (\w+)\}");

            Assert.Equal(inputs, bindings.Count);
            foreach (Match binding in bindings)
            {
                // GetProperty finds a public property by its exact, case-sensitive name, or gives
                // null.
                Assert.NotNull(binder.GetProperty(binding.Groups[1].Value));
            }
        }

        /// <summary>
        /// CallerFilePath supplies this file's path as compiled, so two levels up is the repository
        /// root; the sources must still be there at test time.
        /// </summary>
        private static string UiFolder([CallerFilePath] string thisFile = "")
        {
            return Path.Combine(Path.GetDirectoryName(thisFile), "..", "..", "src", "BelveNex.Plugins.Multimedia.UI");
        }
    }
}
