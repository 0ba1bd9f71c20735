/*
 * Declares the plug-in's two action types, speech and multimedia.
 */
namespace BelveNex.Plugins.Multimedia.Actions
{
    public class SpeechAction
    {
    }

    public class MultimediaAction
    {
    }
}
