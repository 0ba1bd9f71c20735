/*
 * Holds the file a play-audio step plays, which Save stores under "FileName".
 */
namespace BelveNex.Plugins.Multimedia.Binders.Multimedia
{
    public class PlayAudioBinder : ActivityBinder
    {
        public string FileName { get; set; }
    }
}
