/*
 * Holds a CD player step's settings: the drive, the track, a wait flag and one flag per operation.
 * The base Save writes each of them into the step's parameters under its property name.
 */
namespace BelveNex.Plugins.Multimedia.Binders.Multimedia
{
    public class CDPlayerBinder : ActivityBinder
    {
        public string CDRom { get; set; }

        public string Track { get; set; }

        public bool WaitTrack { get; set; }

        #region operations

        public bool Open { get; set; }

        public bool Close { get; set; }

        public bool Play { get; set; }

        public bool Stop { get; set; }

        public bool Pause { get; set; }

        public bool Resume { get; set; }

        public bool Forward { get; set; }

        public bool Backward { get; set; }

        public bool PlayTrack { get; set; }

        #endregion
    }
}
