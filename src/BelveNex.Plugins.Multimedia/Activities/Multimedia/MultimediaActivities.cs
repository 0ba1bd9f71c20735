/*
 * Three activity types; the designer finds each binder by swapping Activity for Binder.
 */
namespace BelveNex.Plugins.Multimedia.Activities.Multimedia
{
    public class PlayAudioActivity
    {
    }

    public class CDPlayerActivity
    {
    }

    public class VolumeActivity
    {
    }
}
