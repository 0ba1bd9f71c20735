/*
 * Supplies the plugin's fixed English messages and its two icons. Each icon property loads a new
 * Icon from the manifest resource named by R's namespace plus the file name, for example
 * "BelveNex.Resources.Plugins.Multimedia.ActionSpeech.ico". So every read returns a separate
 * object, which the caller owns and disposes.
 */
using System.Drawing;

namespace BelveNex.Resources.Plugins.Multimedia
{
    public static class R
    {
        public static string ErrorMissingText
        {
            get { return "Enter the text to speak."; }
        }

        public static string ErrorEmptySpecifyVariableVoice
        {
            get { return "Select a voice."; }
        }

        public static string ErrorFileMissingSource
        {
            get { return "Enter the name of the file."; }
        }

        public static string ErrorEmptySpecifyVariableDrive
        {
            get { return "Select a CD drive."; }
        }

        public static string AudioFiledoesnotExist
        {
            get { return "The file does not exist or cannot be played."; }
        }

        public static string ActivityRunningSpeakVoice
        {
            // The {0} placeholder is filled with the voice name through string.Format.
            get { return "The voice '{0}' cannot be selected."; }
        }

        public static Icon ActionSpeech
        {
            get { return LoadIcon("ActionSpeech.ico"); }
        }

        public static Icon ActionMultimedia
        {
            get { return LoadIcon("ActionMultimedia.ico"); }
        }

        private static Icon LoadIcon(string name)
        {
            using (var stream = typeof(R).Assembly.GetManifestResourceStream(typeof(R).Namespace + "." + name))
            {
                return new Icon(stream);
            }
        }
    }
}
