/*
 * Holds a volume step's settings, the device type among them, and Save writes each one out by
 * property name.
 */
using BelveNex.Plugins.Multimedia.Multimedia;

namespace BelveNex.Plugins.Multimedia.Binders.Multimedia
{
    public class VolumeBinder : ActivityBinder
    {
        public DeviceType DeviceType { get; set; }

        public bool SetVolume { get; set; }

        public bool SetMute { get; set; }

        public double Volume { get; set; }
    }
}
