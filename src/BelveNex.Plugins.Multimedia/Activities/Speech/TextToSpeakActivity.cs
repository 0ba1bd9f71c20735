/*
 * One activity type, whose binder the designer looks up as TextToSpeakBinder.
 */
namespace BelveNex.Plugins.Multimedia.Activities.Speech
{
    public class TextToSpeakActivity
    {
    }
}
