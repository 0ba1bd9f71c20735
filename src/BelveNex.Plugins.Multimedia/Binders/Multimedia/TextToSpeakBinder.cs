/*
 * Holds a text-to-speech step's settings, and Save writes each one into the step's parameters
 * under its property name. The constructor's values are saved too if the editor changes nothing.
 */
namespace BelveNex.Plugins.Multimedia.Binders.Multimedia
{
    public class TextToSpeakBinder : ActivityBinder
    {
        // The defaults are those the editor gives its voice list and sliders.
        public TextToSpeakBinder()
        {
            // SpeakBase.GetVoiceNames puts "Default" first, so this value matches an entry in that
            // list.
            VoiceName = "Default";
            Volume = 100;
            Speed = 50;
        }

        public string Message { get; set; }

        public string VoiceName { get; set; }

        public bool AllLanguages { get; set; }

        public bool StoreVoice { get; set; }

        public string FileName { get; set; }

        public bool SpeakAloud { get; set; }

        public double Volume { get; set; }

        public double Speed { get; set; }
    }
}
