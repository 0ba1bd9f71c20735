using System.Collections.Generic;
using System.Speech.Synthesis;

namespace BelveNex.Plugins.Multimedia.Multimedia
{
    public enum SpeakError
    {
        OpenSpeakActivityFailed
    }

    public static class SpeakBase
    {
        // "Default" first: the editor selects no voice for it, and the synthesizer speaks with its own.
        public static List<string> GetVoiceNames()
        {
            var names = new List<string> { "Default" };
            using (var synthesizer = new SpeechSynthesizer())
            {
                foreach (var voice in synthesizer.GetInstalledVoices())
                {
                    names.Add(voice.VoiceInfo.Name);
                }
            }
            return names;
        }
    }
}
